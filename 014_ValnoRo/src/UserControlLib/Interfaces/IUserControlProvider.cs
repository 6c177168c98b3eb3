using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.UserControlLib.Classes;
using DevExpress.Xpo;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für den UserControlProvider
    /// </summary>
    public interface IUserControlProvider : ISecurityContextNotification, IDisposable
    {   
        /// <summary>
        /// Ereigniss wird ausgelöst wenn ein Control zum Provider hinzugefügt 
        /// oder gelöscht wird.
        /// </summary>
        event EventHandler<ProviderControlsChangingEventArgs> OnProviderControlsChanging;
     
        /// <summary>
        /// Ereigniss wird ausgelöst wenn ein UserControl validiert je nach Controlglobalen Einstellungen
        /// </summary>
        event EventHandler<APControlCancelEventArgs> OnControlValidating;
     
        /// <summary>
        /// Ereigniss wird ausgelöst nach dem eine Validierung durchgeführt wurde.
        /// </summary>
        event EventHandler<APControlEventArgs> OnControlValidated;

        /// <summary>
        /// Ereigniss wird ausgelöst wenn ein Wert geändert wird, je nach Controlglobalen Einstellungen
        /// </summary>
        event EventHandler<APControlEventArgs> OnControlValueChanged;
        
        /// <summary>
        /// Ereigniss wird ausgelöst wenn ein Wert geändert wird, je nach Controlglobalen Einstellungen
        /// </summary>
        event EventHandler<APControlCancelEventArgs> OnControlValueChanging;

        /// <summary>
        /// Ereigniss wird angestossen wenn ein Control an den Provider eine Bitte sendet wie OPenBrowser,...
        /// </summary>
        event EventHandler<ProviderActionEventArgs> OnControlExecuteAction;

        /// <summary>
        /// Ereigniss wird ausgelöst wenn sich der aktuele Record ändert
        /// </summary>
        event EventHandler OnRecordChanged;

        /// <summary>
        /// Event welches ein Control anstößt die Sichtbarkeit der Felder zu ändern
        /// </summary>
        event EventHandler<NeedVisibilityCheckEventArgs> OnNeedVisibilityCheck;

        /// <summary>
        /// Ereigniss wird ausgelöst wenn alle Controls initialisiert sind
        /// </summary>
        event EventHandler OnControlsInitialized;

        /// <summary>
        /// Wird ausgelöst wenn der QbeModus angestupt wird
        /// </summary>
        event EventHandler OnQbeModeActivated;

        /// <summary>
        /// Wird ausgelöst wenn der QbeModus deaktiviert wird
        /// </summary>
        event EventHandler OnQbeModeDeactivated;

        /// <summary>
        /// Wird ausgelöst nach Initialierung eines Controls
        /// </summary>
        event EventHandler<InitializedControlEventArgs> OnControlInitialized;

        /// <summary>
        /// Wird ausgelöst wenn ein Control anzeigt es braucht einen RefreshDialog
        /// </summary>
        event EventHandler<NeedRefreshFieldContainerArgs> OnReportNeedRefreshFieldContainer;

        /// <summary>
        /// Wird ausgelöst wenn ein Control anzeigt es braucht einen PBD Control Refresh
        /// </summary>
        event EventHandler OnReportNeedPbdRefreshFieldContainer;

        /// <summary>
        /// Refresht die fields in den uibound controls und entfernt sie dann aus der Liste.
        /// </summary>
        /// <param name="dataMember">fields which are obsolete</param>
        /// <param name="invoker"></param>
        void RefreshUIControls(string dataMember, IUserControlBase invoker);

        /// <summary>
        /// Hinzufügen eines UserControls zum Provider
        /// </summary>
        /// <param name="control">Das Interface des Controls</param>
        void AddControl(IUserControlBase control);

        /// <summary>
        /// Löschen eines UserControls
        /// </summary>
        /// <param name="control">Das Interface des Controls</param>
        void RemoveControl(IUserControlBase control);

        /// <summary>
        /// Erstellen eines neuen UserControls
        /// </summary>
        /// <param name="fieldId">Die Feldbeschreibung aus der das Control erstellt werden soll</param>
        /// <returns>UserControlQbe</returns>
        IUserControlBase CreateNewControl(int fieldId);

        /// <summary>
        /// Füllt alle DropDown Lisen mit zugehörigen Werten
        /// </summary>
        /// <param name="control">DropDownControl das aktualisiert werden soll</param>
        void UpdateDataSourceValue(IUserControlDropDown control);

        /// <summary>
        /// Ermittelt die FieldInfo zu einem der mit dem Control verknüpften Feld
        /// </summary>
        /// <param name="fieldId">ID des anzuzeigenden Feldes</param>
        /// <returns>FieldInfo</returns>
        /// <remarks>Kann null zurückgeben</remarks>
        FieldInfo GetFieldInfo(int fieldId);
        
        /// <summary>
        /// Ermittelt das erste Uicontrol zu einem Wertetypen
        /// </summary>
        /// <param name="type">Typ dessen erstes Feld ermittelt werden soll</param>
        /// <param name="startWith">Anfang des Namens, mit dem das Feld beginnen muss</param>
        /// <returns>Das gefundene Control</returns>
        IUserControlBase GetFirstFieldFromType(Database.BusinessObjects.Schema.FieldType type, string startWith = "");

        /// <summary>
        /// Ermittlet den Extrabutton nach einen Wertetyp
        /// </summary>
        /// <param name="field">Zu prüfende Feldtyp</param>
        /// <returns>ExtraButton Typ</returns>
        ExtraButtonType GetExtraButtonFromType(FieldInfo field);

        /// <summary>
        /// Ermittelt ein IUserControlBase Control über den Namen
        /// </summary>
        /// <param name="name">Control Name oder DataMemberbinding</param>
        /// <returns>IUserControlbase oder null</returns>
        IUserControlBase GetField(string name);

        /// <summary>
        /// Betreten eines QbeMODES
        /// </summary>
        void StartQbeMode();

        /// <summary>
        /// Verlassen des QbeModes
        /// </summary>
        void EndQbeMode();

        /// <summary>
        /// Ausführen einer Aktion
        /// </summary>
        /// <param name="control">das Control das die Aktion will</param>
        /// <param name="action">die Aktion die ausgereführt werden soll</param>
        void ExecuteAction(IUserControlBase control, ProviderAction action);

        /// <summary>
        /// Ausführen einer Aktion
        /// </summary>
        /// <param name="control">das Control das die Aktion will</param>
        /// <param name="action">die Aktion die ausgereführt werden soll</param>
        /// <param name="args">Eine Liste von Argumenten die der Action mitgegeben wird</param>
        void ExecuteAction(IUserControlBase control, ProviderAction action, params object[] args);
        
        /// <summary>
        /// Ausführen einer Aktion
        /// </summary>
        /// <param name="action">die Aktion die ausgereführt werden soll</param>
        /// <param name="field">Diese FieldInfo ist existiert im Provider und hat einen Linkwert für ein Control</param>
        /// <param name="value">der Wert welche dieses Control beinhaltet</param>
        /// <param name="args">Eine Liste von Argumenten die der Action mitgegeben wird</param>
        void ExecuteAction(ProviderAction action, FieldInfo field, object value, params object[] args);

        
        /// <summary>
        /// Aktualisiert/Addiert alle Summenfelder
        /// </summary>
        void RecalculateAllTablesAllFields();

        /// <summary>
        /// Gibt zurück ob ein Control sich nicht im VIEW befindet
        /// </summary>
        /// <param name="fieldId">FeldInfo(record) id</param>
        /// <param name="checkOnlyPermission">Sind die Rechte masgeblich oder will man nur wissen ob sich das Control im VIEW befindet</param>
        /// <param name="checkForQuery">Erlaubt es ein Read-Only Feld als true zurückzugeben.</param>
        /// <returns>True wenn sich es sich nicht im VIEW befindet</returns>
        bool IsFieldReadonly(int fieldId, bool checkOnlyPermission = false, bool checkForQuery = false);

        /// <summary>
        /// Gibt zurück ob ein Control sich nicht im VIEW befindet
        /// </summary>
        /// <param name="control">Das Control das zu überprüfen ist.</param>
        /// <param name="checkOnlyPermission">Sind die Rechte masgeblich oder will man nur wissen ob sich das Control im VIEW befindet</param>
        /// <param name="checkForQuery">Erlaubt es ein Read-Only Feld als true zurückzugeben.</param>
        /// <returns>True wenn sich es sich nicht im VIEW befindet</returns>
        bool IsFieldReadonly(IUserControlBase control, bool checkOnlyPermission = false, bool checkForQuery = false);

        /// <summary>
        /// Starten des Hinzufügen von Controls
        /// </summary>
        /// <remarks>initialisieren interner Streuktur</remarks>
        void BeginAdd();

        /// <summary>
        /// Beenden des Hinzufügen von Controls
        /// </summary>
        /// <remarks>Finalisieren der internen Struktur</remarks>
        void EndAdd();

        /// <summary>
        /// Aktivert die Styeldefinition auf die Controls bezogen auf den angegeben Style
        /// </summary>
        /// <param name="style">Style der auf die Controls angewant werden soll</param>
        void ApplyStyles(IStyleDefinition style);
        
        /// <summary>
        /// Validiert das angegebene Control
        /// </summary>
        /// <param name="control">Control das validiert werden soll</param>
        /// <returns>True wenn gültig</returns>
        bool ValidateControl(IUserControlBase control);

        /// <summary>
        /// Erlaubt es externe Provider-Einstellungen anzupassen
        /// </summary>
        /// <param name="option">Globale Einstellung die geändert werden soll</param>
        /// <param name="value">Wert der neuen Einstellung</param>
        void SetOption(ProviderOption option, object value);
        
        /// <summary>
        /// Gibt den nutzer Wert zurück
        /// </summary>
        /// <param name="option">Globale Einstellung dessen Wert zurückgegeben werden soll</param>
        /// <returns>Wert der Einstellung als object</returns>
        object GetOption(ProviderOption option);

        /// <summary>
        /// Gibt den nutzer Wert zurück
        /// </summary>
        /// <typeparam name="T">Typ des Wertes der Einstellung</typeparam>
        /// <param name="option">Globale Einstellung dessen Wert zurückgegeben werden soll</param>
        /// <returns>Wert der Einstellung als Generic</returns>
        T GetOptionAs<T>(ProviderOption option);
        
        /// <summary>
        /// Ermittelt die hinzugefügte Bindung bzw das UserControl mit derer Datamembereigenschaft gebunden wurde 
        /// </summary>
        /// <param name="fieldId">Die FieldInfoId zum gesuchten UserControl</param>
        /// <param name="completeText">Nur der Teil bis zum Cursor oder der komplette Text</param>
        /// <returns>Null oder gebundene Member-Eigenschaft im aktuellen Provider</returns>
        string GetFieldValueToCursorFromId(int fieldId, bool completeText);

        /// <summary>
        /// Benachrichtigt andere Controls über Datensatzänderungen, um die Sichtbarkeit der Felder erneut zu prüfen
        /// </summary>
        /// <param name="args">Argumente</param>
        void ReportNeedVisibilityCheck(NeedVisibilityCheckEventArgs args);

        /// <summary>
        /// Teilt dem Provider mit, dass ein Refresh am FieldContainer gefordert wurde.
        /// </summary>
        /// <param name="lastChange">Zeitpunkt der letzen Änderung am Recordset</param>
        void ReportNeedRefreshFieldContainer(DateTime lastChange);

        /// <summary>
        /// Teilt dem Provider mit, dass ein Refresh am PBD Control gefordert wurde.
        /// </summary>
        void ReportNeedPbdRefreshFieldContainer();

        /// <summary>
        /// Ermittelt den Wert der beschrieben Bedingung des angegebenen Records
        /// </summary>
        /// <param name="conditionalDefinition">Sichtbarkeit Bedingungsdefinition</param>
        /// <param name="record">Record zum ermitteln der Sichtbarkeit</param>
        /// <returns>Sichtbar</returns>
        bool EvaluateVisibilityCondition(ConditionalDefinition conditionalDefinition, ICurrentViewData record);

        /// <summary>
        /// Liest ob ein Control für ein Record schreibgeschützt ist
        /// </summary>
        /// <param name="conditionalDefinition">Die Bedingung</param>
        /// <param name="record">Der aktuelle Datensatz</param>
        /// <returns></returns>
        bool EvaluateReadOnlyCondition(ConditionalReadOnlyDefinition conditionalDefinition, ICurrentViewData record);

        /// <summary>
        /// Liest den Wert ob das angegebene Control im angegebenen Datensatz erforderlich ist.
        /// </summary>
        /// <param name="conditionalDefinition">Die Erforderlichkeitsdefinition</param>
        /// <param name="record">Aktuelle Aufzeichnung</param>
        bool EvaluateInputRequiredCondition(ConditionalInputRequiredDefinition conditionalDefinition, ICurrentViewData record);

        /// <summary>
        /// Ermittelt den Wert eines Aggregatfeldes
        /// </summary>
        /// <param name="control">Aggregatcontrol das übernommen werden muss</param>
        /// <returns>Wert des Aggregatcontrols</returns>
        double EvaluateAggregateField(IUserControlAggregate control);

        /// <summary>
        /// Konvertiert den Wert des Control in den logischen Datenbank Wert
        /// </summary>
        /// <param name="control">Das Control das getestet werden soll</param>
        /// <param name="originalValue">Der aktuelle Wert im Display</param>
        /// <param name="convertedValue">Der konvertierte Wert</param>
        /// <returns>True wenn alle okay</returns>
        bool ConvertValue(IUserControlBase control, object originalValue, ref object convertedValue);

        /// <summary>
        /// Löst einene String mit echta Werten
        /// </summary>
        /// <param name="value">Wert der übersetzt werden soll</param>
        /// <param name="useUserlevelname">Benutzerlevelname verwenden</param>
        /// <returns>Wert mit eingesetzen Werten</returns>
        string ResolveValue(string value, bool useUserlevelname = true);

        /// <summary>
        /// Gibt zurück ob ein Field in der Datenbank erforderlich ist
        /// </summary>
        bool IsFieldInputRequired(FieldInfo field);

        /// <summary>
        /// Liest das Datenbankflag ob das Control erforderlich ist.
        /// </summary>
        bool IsFieldInputRequired(IUserControlBase control);

        /// <summary>
        /// Die Datenquelle für die Datenbindung
        /// </summary>
        BindingSource Binding { get; set; }

        /// <summary>
        /// Der Änderungsmodus der DataSource
        /// </summary>
        DataSourceUpdateMode UpdateMode { get; set; }

        /// <summary>
        /// Gibt eine Liste der Controls zurück
        /// </summary>
        /// <returns>Liste der Controls</returns>
        IEnumerable<IUserControlBase> Controls { get; }

        /// <summary>
        /// Aktueller QbeModus
        /// </summary>
        bool IsQbeActive { get; }

        /// <summary>
        /// Gibt eine eindeutiger Identifikationswert für ein UserControlProvider zurück
        /// </summary>
        Guid ProviderIdentifier { get; }
        
        /// <summary>
        /// DataSourceInterface
        /// </summary>
        IGardatraDatasource GardatraDataSource { get; }

        /// <summary>
        /// ZipControl and other Controls could set this value to false
        /// </summary>
        bool ChangeEventsActivated { get; set; }

        /// <summary>
        /// Wert ermitteln ob es sich um einen UserControlProvider mit einem FieldContentcontrol handelt
        /// </summary>
        bool HasFieldContentControl{ get;}

        /// <summary>
        /// Ermittelt ob das update schon beendet ist (true/false)
        /// </summary>
        bool UpdatingUIControlsDone { get; }

        /// <summary>
        /// Gibt die Liste mit den geänderten Felder wieder.
        /// </summary>
        List<string> UpdatedFields { get; set; }

        /// <summary>
        /// Aktualisiert die UI Controls die auf eine Liste mit Felder verweisen
        /// </summary>
        /// <param name="updatedTable">Die Tabelle, die updated wurde</param>
        /// <param name="currentId">Die ID, die updated wurde</param>
        /// <param name="updatedFields">Die Liste mit den geänderten Felder</param>
        void UpdateFieldContentControls(TableInfo updatedTable, object currentId, List<string> updatedFields);

        /// <summary>
        /// Update-Fortschritt anhalten
        /// </summary>
        void BeginUpdate();

        /// <summary>
        /// Update-Fortschritt starten. Es werden alle anstehenden UIControlUpdates durchgeführt
        /// </summary>
        void EndUpdate();
    }
}
