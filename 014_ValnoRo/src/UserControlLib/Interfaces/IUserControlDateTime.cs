using ValnoRo.UserControlLib.BusinessObjects;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für das DateTime Control
    /// </summary>
    public interface IUserControlDateTime : IUserControlBase, ISupportExtraButton, ISupportOleInteraction, ISupportFormat, ISupportDoF3F8Action
    {
        /// <summary>
        /// DateTimeType der im DateTime Control verwendet wird
        /// </summary>
        DateTimeType DisplayType { get; set; }
    }
}
