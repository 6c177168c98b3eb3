using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.TableTemplates;
using ValnoRo.TableTemplates.Interfaces;
using ValnoRo.UserControlLib.BusinessObjects;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Container für Felder
    /// </summary>
    public interface IFieldContainer : IDisposable
    {
        /// <summary>
        /// Wird ausgelöst wenn der Anpassungsdialog angezeigt werden soll
        /// </summary>
        event EventHandler OnShowCustomizationDialog;

        /// <summary>
        /// Event für das Reagieren auf ein MOuseClick
        /// </summary>
        event EventHandler<MouseEventArgs> LayoutControl_MouseClick;

        /// <summary>
        /// Laufendes hinzufügen eines LayoutControls
        /// </summary>
        event EventHandler<LayoutControlAddingEventArgs> LayoutControlAdding;

        /// <summary>
        /// Event wenn ein LayoutControl geaddet wurde
        /// </summary>
        event EventHandler<LayoutControlAddedEventArgs> LayoutControlAdded;

        /// <summary>
        /// Laufendes hinzufügen eines Tabellendatensatzes
        /// </summary>
        event EventHandler<TableControlAddingRecord> TableRecordAdding;

        /// <summary>
        /// Event das ein Tabellendatensatz hinzugefügt wurde
        /// </summary>
        event EventHandler TableRecordAdded;

        /// <summary>
        /// Event wird ausgelöst wenn ein Layout gespeichert wird
        /// </summary>
        event EventHandler OnLayoutSaving;

        /// <summary>
        /// Event wird ausgelöst wenn ein Layout geladen wurde
        /// </summary>
        event EventHandler OnLayoutLoaded;

        /// <summary>
        /// Zeigt, dass ein Button für die Datenbank-Einstellungen in der GUI angezeigt wird (bspw. beim Benutzername)
        /// </summary>
        bool ShowDatabaseUiButton
        { get; }

        /// <summary>
        /// Feldcontainer aktivieren/deaktivieren
        /// </summary>
        bool EnableControlItems { set; }

        /// <summary>
        /// Hinzufügen von Feldern vom Feldcontainer aus zulässig
        /// </summary>
        bool AllowCustomization { get; set; }

        /// <summary>
        /// Name der Tabelle
        /// </summary>
        string TableName { get; set; }

        /// <summary>
        /// Schriftart
        /// </summary>
        Font Font { get; set; }

        /// <summary>
        /// Schriftart für die Beschriftung
        /// </summary>
        Font LabelFont { get; set; }

        /// <summary>
        /// Control Pointer
        /// </summary>
        Control ControlPointer { get; }

        /// <summary>
        /// Sichtbar
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Zeige Kopfzeile
        /// </summary>
        bool ShowTitleHeader { get; set; }

        /// <summary>
        /// Text in der Kopfzeile
        /// </summary>
        string TitleHeader { get; set; }

        /// <summary>
        /// Alle Felder sperren Flag
        /// </summary>
        bool LockAllFields { get; set; }

        /// <summary>
        /// Datensatzanzeigedialog
        /// </summary>
        IRecordDialog RecordDialog { get; }

        /// <summary>
        /// Rahmen wird angezeigt
        /// </summary>
        bool ShowControlBorder { get; set; }

        /// <summary>
        /// Style Informationen
        /// </summary>
        IStyleDefinition Style { get; }

        /// <summary>
        /// UserControlProvider
        /// </summary>
        IUserControlProvider Provider { get; }

        /// <summary>
        /// True, if Layout has changed and must be saved
        /// </summary>
        bool IsLayoutModified { get; }

        /// <summary>
        /// Gibt den aktuell geewählten Template Namen wieder;
        /// </summary>
        string SelectedTemplate { get; set; }

        /// <summary>
        /// Zeigt das TabOrderBehaviour.
        /// </summary>
        LayoutTabOrderBehaviour TabOrderBehaviour { get; set; }

        /// <summary>
        /// Aktuelles Ergebnis der Validierung
        /// </summary>
        ValidationResult ValidationResult { get; }

        /// <summary>
        /// Gibt die Validatefields zurück
        /// </summary>
        IEnumerable<string> ValidationFields { get; }

        /// <summary>
        /// Initialisiert den Feldcontainer
        /// </summary>
        /// <param name="tableID">ID der Tabelle
        /// die Angezeigt wird</param>
        /// <param name="record">Interface für den CurrentViewDataset</param>
        /// <param name="validationMode">Validierung anzeigen</param>
        /// <param name="queryActive">QBE, true when QBE mode is active</param>
        /// <param name="recordDialog">Interface auf den Recorddialog,
        /// der auch auf die Interface-Funktion des Recorddialogs zugreisen kann</param>
        void Init(int tableID, ICurrentViewData record, ValidateMode validationMode, bool queryActive, IRecordDialog recordDialog);

        /// <summary>
        /// Initialisiert den Feldcontainer
        /// </summary>
        /// <param name="tableID">ID der Tabelle
        /// die Angezeigt wird</param>
        /// <param name="record">Interface für den CurrentViewDataset</param>
        /// <param name="validationMode">Validierung anzeigen</param>
        void Init(int tableID, ICurrentViewData record, ValidateMode validationMode);
        
        /// <summary>
        /// Initialisiert den Feldcontainer
        /// </summary>
        /// <param name="tableID">ID der Tabelle
        /// die Angezeigt wird</param>
        void Init(int tableID);

        /// <summary>
        /// Initialisiert den Feldcontainer
        /// </summary>
        /// <param name="tableID">ID der Tabelle
        /// die Angezeigt wird</param>
        /// <param name="validationMode">Validierung anzeigen</param> 
        void Init(int tableID, ValidateMode validationMode);

        /// <summary>
        /// Betreitet das Ergebnis des Validerungsereigniss an den Controller weiter
        /// </summary>
        bool OnValidate();

        /// <summary>
        /// Prüft alle Textfelder ob die Eingabe erforderlich ist und nicht leer
        /// </summary>
        /// <returns>Fehlernachricht</returns>
        string CheckForInputRequiredFields();

        /// <summary>
        /// Muss ein Feld geprüft werden, oder ist es nicht zu sehen
        /// </summary>
        /// <param name="e">Argumente</param>
        void OnProvider_OnControlRequireCheck(object sender, NeedVisibilityCheckEventArgs e);

        /// <summary>
        /// Setzt den Wert in den Record
        /// </summary>
        /// <param name="field">Feld für das der Wert gesetzt werden soll</param>
        /// <param name="value">Wert der gesetzt werden soll</param>
        void SetRecordValue(FieldInfo field, object value);

        /// <summary>
        /// Prüft alle Datumfelder ob das Datum korrekt formatiert ist
        /// </summary>
        /// <returns>True wenn fehlerhaft, false alle okay</returns>
        bool CheckForInvalidDateFields();

        /// <summary>
        /// Prüft alle Felder mit Format ob der Wert korrekt formatiert ist
        /// </summary>
        /// <returns>True wenn fehlerhaft, false alle okay</returns>
        bool CheckForIncorrectValueForFormatFields();

        /// <summary>
        /// Felder kurz einfärben
        /// </summary>
        /// <param name="fieldIdList">Eine Liste mit allen Felder-Ids die geflasht werden.</param>
        void FlashFields(List<int> fieldIdList);

        /// <summary>
        /// Lädt den FeldContainer
        /// </summary>
        /// <param name="stream">Layout Stream</param>
        void RestoreLayout(byte[] stream);

        /// <summary>
        /// Speichert den Feldcontainer
        /// </summary>
        /// <returns>den Feldcontainer als Stream</returns>
        byte[] SaveLayout();

        /// <summary>
        /// Überträgt das Template aud den FeldContainer
        /// </summary>
        /// <param name="template">Template das ein FeldContainer Layout beinhaltet</param>
        void ApplyTemplateContent(AP_TEMPLATE template);

        /// <summary>
        /// Enthält die Felder platziert im FeldContainer
        /// </summary>
        /// <param name="fieldList">Feldliste aud der die Felder aus der Liste soll platziert werden</param>
        /// <param name="hideControls">Verstecke Controls in Layout</param>
        void AutoGenerateFieldControls(List<FieldInfo> fieldList, bool hideControls);

        /// <summary>
        /// Hinzufügen eines LayoutControls zum Container
        /// </summary>
        /// <param name="control">Control das angehangen werden soll</param>
        /// <param name="fieldId">Null für Standard dynamische platzierung oder Angabe der Feldid</param>
        /// <param name="showText">Gibt an ob der Text angezeigt wird</param>
        void AddLayoutItem(Control control, int? fieldId = null, bool showText = false);

        /// <summary>
        /// Erstellung eines LayoutControl
        /// </summary>
        /// <param name="control">Control welches angehangen werden soll</param>
        /// <param name="name">LayoutControlItem Name</param>
        /// <param name="caption">LayioutControlItem Beschriftung</param>
        void AddLayoutItem(Control control, string name, string caption);

        /// <summary>
        /// Sperrt das Updaten des UI
        /// </summary>
        void BeginUpdate();

        /// <summary>
        /// Gibt das Update UI wieder frei
        /// </summary>
        void EndUpdate();

        /// <summary>
        /// Erstellt ein Thumbnail vom FeldContainer
        /// </summary>
        /// <returns>Thumbnail</returns>
        byte[] CreateThumbnail();

        /// <summary>
        /// Zeigt den FeldContainer Anpassungsdialog
        /// </summary>
        void ShowCustomizationForm();

        /// <summary>
        /// Versteckt den FeldContainer Anpassungsdialog
        /// </summary>
        void HideCustomizationForm();

        /// <summary>
        /// Die Toolbox gegen eine andere austauschen (gedacht für flyover fieldcontainer)
        /// </summary>
        /// <param name="window">Die neue Toolbox</param>
        void ReplaceToolbox(Control window);

        /// <summary>
        /// Einstellungen des Providers beeinflussen
        /// </summary>
        /// <param name="option">Option die geändert werden soll</param>
        /// <param name="value">Wert der Option</param>
        void SetProviderOption(ProviderOption option, object value);
        /// <summary>
        /// Ermittelt die genutzen Felder
        /// </summary>
        /// <returns>Liste mit benutzen Feldern</returns>
        IEnumerable<string> GetUsedFields();

        /// <summary>
        /// Gibt alle Felder eines Layouts zurück, auch die nicht benutzten
        /// </summary>
        /// <returns>Liste der Felder</returns>
        IEnumerable<string> GetAllUsedFields();

        /// <summary>
        /// Setzt den Focus auf ein Item
        /// </summary>
        /// <param name="name">Name des zu Ziels</param>
        void SetFocusOnControl(string name);

        /// <summary>
        /// Ermittlet die aktuelle Fokussierte Feld
        /// </summary>
        /// <returns>Name des Controls</returns>
        string GetFocusedControl();

        /// <summary>
        /// Sichtbarkeitsstatus eines LayoutControlItems ändern
        /// </summary>
        /// <param name="name">LayoutControlItem Name</param>
        /// <param name="visible">Visible</param>
        void SetLayoutItemVisibillity(string name, bool visible);

        /// <summary>
        /// GetVisibillity eines LayoutControlItems
        /// </summary>
        /// <param name="name">LayoutControlItem Name</param>
        /// <returns>sichtbar oder nicht</returns>
        bool GetLayoutItemVisibillity(string name);

        /// <summary>
        /// Ändert die Referenz auf den UnitOfWork der zur Zeit aktiv ist
        /// </summary>
        /// <param name="record">Der akutelle aktive UnitOfWork</param>
        void SetRecord(ICurrentViewData record);

        /// <summary>
        /// Sperrt/Erlaut die Access Signs am Feldcontainer
        /// </summary>
        /// <param name="name">Name des zu ändernden Controls</param>
        /// <param name="enable">Enable or Disable</param>
        void EnableControlContainerItems(string name, bool enable);

        /// <summary>
        /// Legt ein IUserControlBase im Feldcontainer LayoutControl ab
        /// </summary>
        /// <param name="item">LayoutControlItem</param>
        /// <param name="control">UserControl</param>
        /// <param name="fieldId">Feldid</param>
        /// <param name="hideControl">Feld das angezeigt werden soll</param>
        /// <param name="boundToFieldInfo">Feldinfo wird an dieses Control gebunden</param>
        void SetupControl(object item, IUserControlBase control, int fieldId, bool hideControl = false, bool boundToFieldInfo = true);

        /// <summary>
        /// Fügt im Feldcontainer die OpportunityRotationDropDownControl-Controls ein
        /// </summary>
        void InsertOpportunityButtonControls();

        /// <summary>
        /// Prüft, ob ein Feld vom Datentyp erforderlich ist und wenn ja, ob es gefüllt ist.
        /// </summary>
        /// <param name="name">Controlname</param>
        bool IsControlInputRequired(string name);

        /// <summary>
        /// Zeigt im ValidationProvider an welche Controls nicht korrekt gefüllt wurden
        /// </summary>
        /// <param name="alternativeValidationMessage">Die alternative Fehlermeldung, die angezeigt werden soll</param>
        void DisplayValidationInfo(string alternativeValidationMessage = null);

        /// <summary>
        /// Validiert das Control, das den Focus hat
        /// </summary>
        void ValidateFocusedControl();
    }
}
