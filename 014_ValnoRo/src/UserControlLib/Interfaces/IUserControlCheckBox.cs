namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für die CheckBox
    /// </summary>
    public interface IUserControlCheckBox : IUserControlBase, ISupportExtraButton
    {
        
        /// <summary>
        /// Drei Status-Anzeige (true/false/Null))
        /// </summary>
        bool ThreeState { get; set; }

        /// <summary>
        /// Mapping-Modus ist aktiv
        /// </summary>
        bool IsMappingMode { get; set; }

        /// <summary>
        /// Beschriftung bei True-Status
        /// </summary>
        string MappingTextTrue { get; set; }

        /// <summary>
        /// Beschriftung bie False-Status
        /// </summary>
        string MappingTextFalse { get; set; }

        /// <summary>
        /// Beschriftung bei Null-Status
        /// </summary>
        string MappingTextTreeState { get; set; }
    }
}
