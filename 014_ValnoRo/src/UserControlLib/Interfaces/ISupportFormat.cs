using ValnoRo.UserControlLib.BusinessObjects;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für Formatierung
    /// </summary>
    public interface ISupportFormat
    {
        /// <summary>
        /// Gibt die nutzende Formatmaske an
        /// </summary>
        string FormatMask { get; set; }
        
        /// <summary>
        /// Zeigt den verwendeten Formattype
        /// </summary>
        FormatType FormatType { get; set; }
    }
}
