using System.Collections.Generic;
using System.Windows.Forms;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für das RecordComparisonControl
    /// </summary>
    public interface IUserControlRecordCompare : IUserControlBase
    {
        /// <summary>
        /// Die Tabelle und das Feld als Pfad, von dem passende Datensätze gelesen werden sollen
        /// </summary>
        string FieldLogicalName { get; set; }

        /// <summary>
        /// Die logische Name der Fremdtabelle, die verglichen wird.
        /// </summary>
        string ForeignTableLogicalName { get; set; }

        /// <summary>
        /// Ob nach dem Standardfeld sortiert werden soll
        /// </summary>
        bool OrderOnDefault { get; set; }

        /// <summary>
        /// Ob der Inhalt in den Fremddatensatz kopiert werden soll
        /// </summary>
        bool CopyToForeign { get; set; }

        /// <summary>
        /// Ob der Inhalt in den Masterdatensatz kopiert werden soll
        /// </summary>
        bool CopyToMaster { get; set; }

        /// <summary>
        /// Ob zusätzlich die Konfiguration aus WebPro verwendet werden soll
        /// </summary>
        bool UseWebProConfig { get; set; }

        /// <summary>
        /// Key ist die logische Feldangabe des Masters, der Value ist die logische Feldangabe des Fremddatensatzes.
        /// </summary>
        List<KeyValuePair<string, string>> Mapping { get; set; }
        
        /// <summary>
        /// Zeigt den Konfigurationsdialog an.
        /// </summary>
        /// <param name="owner">Besitzer für den Dialog.</param>
        /// <param name="table">Name der Tabelle. Wenn leer, wird der Name aus dem Feld FieldLogicalName verwendet.</param>
        /// <returns>Ist true wenn Wert verändert wurden</returns>
        bool ShowConfigDialog(IWin32Window owner,  string table);

        /// <summary>
        /// Zeigt den Konfigurationsdialog an.
        /// </summary>
        /// <param name="owner">Besitzer für den Dialog.</param>
        /// <param name="table">Name der Tabelle. Wenn leer, wird der Name aus dem Feld FieldLogicalName verwendet.</param>
        /// <returns>Ist true wenn Wert verändert wurden</returns>
        bool ShowConfigDialog(IWin32Window owner, bool foo, bool bar, string table);
    }
}
