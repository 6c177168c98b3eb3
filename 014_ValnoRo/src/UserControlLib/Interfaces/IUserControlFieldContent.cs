namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für das UserControlFieldContent
    /// </summary>
    public interface IUserControlFieldContent : IUserControlBase, ISupportOleInteraction, ISupportFormat, ISupportExtraButton
    {
        /// <summary>
        /// Der komplette logische Feldname mit Tabellennamenpfaden
        /// </summary>
        string LogicalFieldPath { get; set; }
    }
}
