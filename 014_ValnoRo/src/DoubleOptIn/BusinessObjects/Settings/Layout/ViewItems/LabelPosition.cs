namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems
{
    /// <summary>
    /// Available positions for the label that usually goes with the input items
    /// </summary>
    public enum LabelPosition
    {
        /// <summary>
        /// Left is 0 and the default. Top is 1.
        /// </summary>
        Left,
        Top
    }
}
