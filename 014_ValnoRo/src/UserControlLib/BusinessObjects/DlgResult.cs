namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// MessageBox return value
    /// Equals to the System.Windows.Forms.DialogResult enum.
    /// </summary>
	public enum DlgResult
	{
        /// <summary>
        /// The values follow System.Windows.Forms.DialogResult, so a cast between the two enums
        /// keeps their meaning.
        /// </summary>
        None = 0,
        OK = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7
	}
}
