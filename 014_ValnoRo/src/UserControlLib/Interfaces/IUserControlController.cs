using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ValnoRo.Database;
using ValnoRo.Database.Schema;
using ValnoRo.UserControlLib.BusinessObjects;
using DevExpress.Xpo;
using Image = System.Drawing.Image;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für den UserControlController
    /// </summary>
    public interface IUserControlController
    {
        /// <summary>
        /// Registrieren eines UserControlProviderls
        /// </summary>
        /// <param name="provider">UserControlProvider</param>
        void RegisterProvider(IUserControlProvider provider);

        /// <summary>
        /// Registrieren eines UserControlProviderls mit der Berücksichtigung eines FieldContentControls
        /// </summary>
        /// <param name="provider">UserControlProvider</param>
        void RegisterProviderWithFieldContentControl(IUserControlProvider provider);

        /// <summary>
        /// Deregistrieren eines UserControlProviderls
        /// </summary>
        /// <param name="provider">UserControlProvider</param>
        void UnRegisterProvider(IUserControlProvider provider);

        /// <summary>
        /// Registriert einen FieldContainer
        /// </summary>
        /// <param name="container">FieldContainer</param>
        void RegisterFieldContainer(IFieldContainer container);

        /// <summary>
        /// Setzt den StateStartValue im FieldReportController
        /// </summary>
        /// <param name="container"></param>
        void SetZipStateStartValue(IFieldContainer container);

        /// <summary>
        /// DeRegistriert einen FieldContainer
        /// </summary>
        /// <param name="container">FieldContainer</param>
        void UnRegisterFieldContainer(IFieldContainer container);

        /// <summary>
        /// Gibt eine Liste der Provider zurück
        /// </summary>
        /// <returns>Liste der Provider</returns>
        IEnumerable<IUserControlProvider> GetRegisteredProviders { get; }

        /// <summary>
        /// Ermittelt ein DataRow aus der Schema
        /// </summary>
        /// <param name="fieldID">Die Id des Feldes dessen Metadaten abgefragt werden sollen</param>
        DataRow GetSchemaInfoFromField(int fieldID);

        /// <summary>
        /// Teit dem Controller mit dass ein Control überprüft werden muss
        /// </summary>
        /// <param name="args">Argumente</param>
        void ReportNeedVisibilityCheck(NeedVisibilityCheckEventArgs args);

        /// <summary>
        /// Teilt dem Controller mit, dass ein Refresh am FieldContainer gefordert wurde.
        /// </summary>
        /// <param name="lastChange">Zeitpunkt der letzen Änderung am Recordset</param>
        void ReportNeedRefreshFieldContainer(DateTime lastChange);

        /// <summary>
        /// Zeigt den Dialog an um ein Bild zu erstellen / bearbeiten
        /// </summary>
        /// <param name="imageItem">Null oder existierende ImageItem</param>
        /// <param name="tableLogicalName">Die Tabelle in dem der ImageDialog angezeigt wird</param>
        /// <param name="parentRowId">Die Id für den Parent Table Record</param>
        /// <param name="parentWindow">Das Fenster, das diese Funcktion aufruft.</param>
        /// <returns>ImageItem</returns>
        ImageItem CreateOrEditImage(ImageItem imageItem, string tableLogicalName, int parentRowId, IWin32Window parentWindow);

        /// <summary>
        /// Zeigt den dialog um die Globalen Einstellungen an
        /// </summary>
        /// <param name="parentWindow">Das Fenster, das diese Function aufruft.</param>
        void ShowGlobalSettingsDialog(IWin32Window parentWindow);

        /// <summary>
        /// Wird ausgelöst wenn eine FeldContainer registriert wird
        /// </summary>
        event EventHandler<IFieldContainer> OnFieldContainerRegistered;

        /// <summary>
        /// Wird ausgelöst wenn ein FeldContainer unregistriert wird
        /// </summary>
        event EventHandler<IFieldContainer> OnFieldContainerUnRegistered;

        /// <summary>
        /// Setzt den StateStartValue im FieldReportController
        /// </summary>
        event EventHandler<IFieldContainer> OnSetZipStateStartValue;

        /// <summary>
        /// Teilt dem Controller mi dass der FieldContentcontrols geupdated weden muss
        /// </summary>
        /// <param name="userControlProvider">Provider während des Click-Events</param>
        void ReportNeedUpdateFieldContentControls(IUserControlProvider userControlProvider);

        /// <summary>
        /// Unterdrückt das Auslösen von Events
        /// </summary>
        bool SuppressEvents { get; set; }

        /// <summary>
        /// Ermöglicht es den UnitOfWork von außen zu holen
        /// </summary>
        UnitOfWork UserControlUnitOfWork { get; }

        /// <summary>
        /// Update-Fortschritt anhalten
        /// </summary>
        void BeginUpdate();

        /// <summary>
        /// Update-Fortschritt starten
        /// </summary>
        void EndUpdate();
    }
}
