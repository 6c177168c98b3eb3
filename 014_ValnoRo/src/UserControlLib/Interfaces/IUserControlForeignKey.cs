using System;
using System.Collections.Generic;
using System.ComponentModel;
using ValnoRo.UserControlLib.Classes;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für das UserControlForeignKey
    /// </summary>
    public interface IUserControlForeignKey : IUserControlBase, ISupportExtraButton, ISupportDoF3F8Action
    {
        /// <summary>
        /// Setzt die DataQuelle im Control
        /// </summary>
        /// <param name="dataSource">die Datenquelle</param>
        void SetDataSource(object dataSource);

        /// <summary>
        /// Setzt die DataQuelle im Control, die anzuzeigenden Parentdatensätze werden auf einen gefiltert
        /// </summary>
        /// <param name="dataSource">die Datenquelle</param>
        void SetDataSourceWithOneParentRecord(object dataSource);

        /// <summary>
        /// Setzt die Columns für die Anzeige als Liste mit den LogicalFieldnamen
        /// </summary>
        /// <param name="columnFieldNames">Liste mit den LogicalFieldnamen</param>
        /// <param name="sortLogicalField">Soll die Spalte sortiert werden</param>
        /// <param name="sortDescending">Absteigende Sortierung</param>
        void SetColumns(List<string> columnFieldNames, string sortLogicalField, bool sortDescending);

        /// <summary>
        /// Liest das Layout aus dem Control aus. Kompletter View-Deskriptor bezüglich anzuzeigender Felder und Sortierungen
        /// </summary>
        /// <returns>Liste als String</returns>
        string GetLayout();

        /// <summary>
        /// Setzt das Layout im Control. Kompletter View-Deskriptor bezüglich anzuzeigender Felder und Sortierungen
        /// </summary>
        /// <param name="layout">Liste als String</param>
        void SetLayout(string layout);

        /// <summary>
        /// Die Datenquelle im Control neu laden
        /// </summary>
        void ReloadDataSource();

        /// <summary>
        /// Listbox anzeigen
        /// </summary>
        void ShowPopUp();

        /// <summary>
        /// Ereigniss wird ausgelöst wenn die Liste geöffnet wird
        /// </summary>
        event EventHandler OnPopUp;

        /// <summary>
        /// Ereigniss wird ausgelöst wenn die Liste geöffnet wird
        /// </summary>
        event EventHandler<CancelEventArgs> OnQueryPopUp;

        /// <summary>
        /// Ereigniss wird ausgelöst wenn die Liste geschlossen wurde
        /// </summary>
        event EventHandler<CancelEventArgs> OnPopupClosed;

        /// <summary>
        /// Haupt-View wird gesperrt
        /// </summary>
        bool WriteProtectedControl { get; set; }

        /// <summary>
        /// Filterstring für die DropDown-Liste
        /// </summary>
        string DropDownFilterString { get; set; }

        /// <summary>
        /// Aktiviert die Möglichkeit die Liste anhand des DropDownFilterStrings zu filtern.
        /// </summary>
        bool EnableDropDownFilter { get; set; }
        
        /// <summary>
        /// Versteckt den normalen Text
        /// </summary>
        bool HideDefaultText { get; set; }

        /// <summary>
        /// Versteckt den FilterText
        /// </summary>
        bool HideDropDownFilterString { get; set; }

        /// <summary>
        /// Ermittelt ob die Columns korrekt initialisiert wurden
        /// </summary>
        bool ColumnsInitialized { get; }

        /// <summary>
        /// Zieltabellendefinition
        /// </summary>
        FkDestinationDefinition Destination { get; set; }
    }
}
