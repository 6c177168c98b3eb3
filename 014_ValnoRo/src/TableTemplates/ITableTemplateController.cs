using System;
using System.Collections.Generic;

using DevExpress.Xpo;

namespace ValnoRo.TableTemplates
{
    #region ITableTemplateController

    /// <summary>
    /// Schnittstelle für den Controller für Ansichten, Dokumenten Vorlagen und User Settings
    /// </summary>
    public interface ITableTemplateController
    {
        #region Properties

        /// <summary>
        /// Liefert die Kurznamen der Gruppen des aktuellen Benutzers
        /// </summary>
        List<string> CurrentUserGroupShortnames { get; }

        /// <summary>
        /// Liefert bzw. setzt den Kurznamen des aktuellen Benutzers
        /// </summary>
        string CurrentUserShortName { get; set; }

        /// <summary>
        /// Liefert bzw. setzt den Langnamen des aktuellen Benutzers
        /// </summary>
        string CurrentUserLongName { get; set; }
       
        /// <summary>
        /// Liefert bzw. setzt ein Flag ob die zugrunde liegende UnitOfWork offen gehalten werden soll
        /// </summary>
        bool KeepUnitOfWorkOpen { get; set; }

        #endregion

        #region Eingabemasken

        /// <summary>
        /// Liefert die aktuell für das Editieren ausgewählte Eingabemaske (Maske der aktuellen Bildschirmseite)
        /// </summary>
        /// <returns>Eingabemaske welche aktuell für das Editieren ausgewählt ist</returns>
        AP_INPUTMASK GetCurrentSelectedForEditInputMask();

        /// <summary>
        /// Setzt die aktuell für das Editieren ausgewählte Eingabemaske (Maske der aktuellen 
        /// Bildschirmseite) - Backupeinstellung
        /// </summary>
        /// <param name="selected">hier die Eingabemaske welche aktuell für das Editieren ausgewählt ist</param>
        void SetCurrentSelectedForEditInputMask(AP_INPUTMASK selected);

        #endregion

        #region Templates

        /// <summary>
        /// Neue Vorlage anlegen (in DB ist Anfügt aber ohne neuen Commit)
        /// </summary>
        /// <param name="tableID">Need for Output of new Template</param>
        /// <returns>neue Vorlage oder null im Fehlerfall</returns>
        AP_TEMPLATE AddNewTemplate(int tableID);
               
        /// <summary>
        /// Einstellungen einer Vorlage kopieren 
        /// </summary>
        /// <param name="templateID">ID der Vorlage</param>
        /// <param name="suffixName">Suffix für den neuen Namen</param>
        /// <returns>Neue Vorlage oder null im Fehlerfall</returns>
        AP_TEMPLATE CopyTemplate(Guid templateID, string suffixName);

        /// <summary>
        /// Eine vorlage aus der Tabelle löschen
        /// Löschen aus temporärer Tabelle für das neu anlegen von Vorlagen.
        /// Es wird aber auch noch die Eigentliche AP_TEMPLATE tabelle unterstützt!
        /// </summary>
        /// <param name="templateID">ID der zu entfernenden Vorlage</param>
        /// <returns>true ist erfolgreich</returns>
        Boolean RemoveTemplate(Guid templateID);

        /// <summary>
        /// Sucht eine Dokumenten Vorlage anhand der übergebenen ID
        /// </summary>
        /// <param name="templateID">ID der gesuchten Dokumenten Vorlage</param>
        /// <returns>GardatraTemplateInfo oder leere Liste</returns>
        AP_TEMPLATE GetTemplate(Guid templateID);

        /// <summary>
        /// Sucht eine Dokumenten Vorlage anhand der übergebenen Tabellen ID
        /// </summary>
        /// <param name="tableID">ID der gesuchten Dokumenten Vorlage</param>
        /// <returns>GardatraTemplateInfo</returns>
        List<AP_TEMPLATE> GetTemplates(Int32 tableID);

        /// <summary>
        /// Sucht alle Dokumenten Vorlagen welche den übergebenen Kriterien entsprechen
        /// </summary>
        /// <param name="tableID">Tabellen ID nach welcher gesucht werden soll</param>
        /// <param name="membership">Area nach welcher gesucht werden soll</param>
        /// <param name="isGroup">User oder Gruppen Einstellung</param>
        /// <returns>Liste oder Leere Liste</returns>
        List<AP_TEMPLATE> GetTemplates(Int32 tableID, string membership, Boolean isGroup);

        /// <summary>
        /// Sucht alle Dokumenten Vorlagen welche den übergebenen Kriterien entsprechen
        /// </summary>
        /// <param name="tableID">Tabellen ID nach welcher gesucht werden soll</param>
        /// <param name="onlyActive">ob Aktiv Flag gesetzt ist - Wird im TemplateWizzard nicht ausgewertet!</param>
        /// <returns>Liste oder Leere Liste</returns>
        List<AP_TEMPLATE> GetTemplates(Int32 tableID, Boolean onlyActive);

        /// <summary>
        /// Sucht alle Dokumenten Vorlagen welche den übergebenen Kriterien entsprechen
        /// </summary>
        /// <param name="tableID">Tabellen ID nach welcher gesucht werden soll</param>
        /// <param name="membership">Area nach welcher gesucht werden soll</param>
        /// <param name="isGroup">User oder Gruppen Einstellung</param>
        /// <param name="onlyActive">ob Aktiv Flag gesetzt ist - Wird im TemplateWizzard nicht ausgewertet!</param>
        /// <returns>Liste oder Leere Liste</returns>
        List<AP_TEMPLATE> GetTemplates(Int32 tableID, string membership, Boolean isGroup, Boolean onlyActive);       
      
        #endregion

        #region DOC Fields

        /// <summary>
        /// AP_Fields welche für die gesetzt Tabelle gefunden werden.
        /// </summary>
        /// <param name="tableID">ID der Tabelle</param>
        /// <returns>Liste oder empty List</returns>
        List<ValnoRo.Database.Schema.FieldInfo> GetAvailableFields(Int32 tableID);

        /// <summary>
        /// AP_Fields welche für die gesetzt Tabelle gefunden werden.
        /// </summary>
        /// <param name="tableID">ID der Tabelle</param>
        /// <param name="includeAll">Ex alle Felder ohn Einschränkung. Die Versteckten werden übergangen</param>
        /// <returns>Liste oder empty List</returns>
        List<ValnoRo.Database.Schema.FieldInfo> GetAvailableFields(Int32 tableID,Boolean includeAll);

        /// <summary>
        /// AP_Fields welche für die gesetzt Tabelle gefunden werden und für das Template anf Serienbriempakete vorgesehen sind.
        /// </summary>
        /// <param name="tableID">ID der Tabelle</param>
        /// <returns>Liste oder empty List</returns>
        List<ValnoRo.Database.Schema.FieldInfo> GetAvailableFieldsForTemplates(Int32 tableID);

        /// <summary>
        /// Anhand der übergebenen ID wird das Feld zurück geliefert oder null
        /// </summary>
        /// <param name="fieldID">ID des Feldes</param>
        /// <returns>AP_FIELD oder null</returns>
        ValnoRo.Database.Schema.FieldInfo GetField(int fieldID);

        /// <summary>
        /// Liefert die Field ID anhand des Tabellen- und des Feldnamen
        /// 
        /// Prüfung wird anhand des TableNamens (ohne AP_) und des Fieldnamens ohne BaseDB. First gemacht
        /// </summary>
        /// <param name="tableID">ID of the Table</param>
        /// <param name="fieldName">Name des Feldes</param>
        /// <returns>ID of the Field</returns>
        int GetFieldIDFromFieldName(int tableID, string fieldName);
        #endregion

        #region Template Details

        /// <summary>
        /// Füge ein neuen Templatedetail zur Vorlage hinzu
        /// </summary>
        /// <param name="template">Vorlage zu welcher das zusätzliche Feld verknüpft werden soll</param>
        /// <param name="fieldID">ID des Gardatra-AP-Feldes</param>
        /// <returns>Er neue Vorlagendetail wenn alles Okay oder null</returns>
        AP_TEMPLATE_DETAIL AddNewField(ref AP_TEMPLATE template,int fieldID);

        #endregion


        #region Tables


        /// <summary>
        /// Liefert eine Liste aller Tabellen (TableID, TableName) ohne abhängigkeiten für das Layout
        /// da AP_Tapes nur im Alpha_SS zu bekommen ist, stehen die Logischen Namen nur da in der Liste.
        /// </summary>
        /// <returns>Liste oder leere Liste</returns>
        List<TableNameReturn> GetTablesForLayouts();

        /// <summary>
        /// Liefert eine Liste Aller Tabellen welche für Templates erlaubt ist 
        /// d.h. die Was mit Dokumenten zu tun haben und das auch wirklich
        /// da AP_Tapes nur im Alpha_SS zu bekommen ist, stehen die Logischen Namen nur da in der Liste.
        /// </summary>
        /// <returns>Liste oder leere Liste</returns>
        List<TableNameReturn> GetTablesForTemplates();

        /// <summary>
        /// Die Tabelle welchem die übergebene TabellenID entspricht wird raus gesucht
        /// und die Daten werden zurück geliefert.
        /// </summary>
        /// <param name="tableID">Suchbegriff</param>
        /// <returns>TableNameReturn oder null</returns>
        TableNameReturn GetTable(Int32 tableID);

        #endregion

        #region HELPER ends here

        /// <summary>
        /// Selection Dictionary entries for the combo boxes. From AP_SELECTIONDICTIONARY
        /// </summary>
        /// <param name="fieldValue">value of the combo box</param>
        /// <param name="tableID">ID of the Table</param>
        /// <param name="fieldID">ID of the Selection box field</param>
        /// <param name="fillPlaceholders">Auf true setzen, wenn die Platzhalter für Text ausgetauscht werden sollen (z.B. Nacname des Benutzers)</param>
        /// <returns></returns>
        List<string> GetSelectionDictionaryEntries(string fieldValue, int tableID, int fieldID, Func<int,string> fieldLookupFunc, bool fillPlaceholders = true);
        /// <summary>
        /// Prüft die Template auf Gültigkeit. d.h. Template kann so geöffnet werden ohne das eine Exception geworfen wird.
        /// Prüft:  - Ist Master angegeben
        ///         - Ist Slaveangegeben
        ///         - Vorhandensein der Felder in der Tabelle
        /// </summary>
        /// <param name="templateID">ID der zu prüfenden Vorlage</param>
        /// <returns>Enum mit den zurück geliefert Analysen</returns>
        InvalidTemplateInfo TemplateValidation(Guid templateID);

        /// <summary>
        /// Prüft die Template auf Gültigkeit. d.h. Template kann so geöffnet werden ohne das eine Exception geworfen wird.
        /// Prüft:  - Ist Master angegeben
        ///         - Ist Slaveangegeben
        ///         - Vorhandensein der Felder in der Tabelle
        /// </summary>
        /// <param name="templateID">ID der zu prüfenden Vorlage</param>
        /// <param name="info">die Liste der Infos aus der Analyse für die Korrektur</param>
        void CorrectTemplate(Guid templateID, InvalidTemplateInfo info);

        #endregion

        #region Layouts

        /// <summary>
        /// Liefert die Eingabemasken der Tabelle
        /// </summary>
        /// <param name="tableID">ID der Tabelle</param>
        /// <returns>Liste der Eingabemasken</returns>
        List<AP_INPUTMASK> GetLayouts(Int32 tableID);

        /// <summary>
        /// Liefert die Eingabemasken der Tabelle mit dem logischen Namen
        /// </summary>
        /// <param name="logicalTableName">Logischer Name der Tabelle</param>
        /// <returns>Liste der Eingabemasken</returns>
        List<AP_INPUTMASK> GetLayouts(string logicalTableName);

        /// <summary>
        /// Liefert alle Eingabemasken
        /// </summary>
        /// <returns>Liste der Eingabemasken</returns>
        List<AP_INPUTMASK> GetLayouts();

        /// <summary>
        /// Liefert die Eingabemasken aus einer Datei
        /// </summary>
        /// <param name="fileNameIPM">Name der Datei</param>
        /// <returns>Liste der Eingabemasken</returns>
        List<AP_INPUTMASK> GetLayoutsFromFile(string fileNameIPM);

        /// <summary>
        /// Liefert die Eingabemaske mit der übergebenen ID
        /// </summary>
        /// <param name="layoutID">ID der Eingabemaske</param>
        /// <returns>Eingabemaske</returns>
        AP_INPUTMASK GetLayout(Guid layoutID);

        /// <summary>
        /// Liefert die Eingabemaske der Tabelle mit dem übergebenen Namen
        /// </summary>
        /// <param name="tableID">ID der Tabelle</param>
        /// <param name="name">Name der Eingabemaske</param>
        /// <returns>Eingabemaske</returns>
        AP_INPUTMASK GetLayout(Int32 tableID, string name);

        /// <summary>
        /// Neue Eingabemaske für die Tabelle anlegen
        /// </summary>
        /// <param name="tableID">ID der Tabelle</param>
        /// <returns>neue Eingabemaske</returns>
        AP_INPUTMASK AddNewLayout(Int32 tableID);

        /// <summary>
        /// Liefert die Standard Eingabemaske der Tabelle für den Modus
        /// </summary>
        AP_INPUTMASK GetDefaultTableLayout(Int32 tableID, TemplateActiveMode mode);

        /// <summary>
        /// Setzt die Standard Eingabemaske für den Modus
        /// </summary>
        void SetDefaultTableLayout(Guid layoutID, TemplateActiveMode mode);

        /// <summary>
        /// Deaktiviert die Standard Eingabemaske der Tabelle für den Modus
        /// </summary>
        void DeactivateDefaultTableLayout(Int32 tableID, TemplateActiveMode mode);

        /// <summary>
        /// Liefert ob der Dialog für die Tabelle und den Modus Vorrang hat
        /// </summary>
        Boolean HasDialogPriority(Int32 tableID, TemplateActiveMode mode);

        /// <summary>
        /// Setzt ob der Dialog für die Tabelle und den Modus Vorrang hat
        /// </summary>
        void SetDialogtPriority(Int32 tableID, TemplateActiveMode mode, Boolean hasPriority);

        /// <summary>
        /// Liefert den Feldtyp anhand der Feld ID
        /// </summary>
        GeneralAPFieldType GetFieldTypeFromFieldID(int FieldID);

        /// <summary>
        /// Entfernt die Eingabemaske mit der übergebenen ID
        /// </summary>
        Boolean RemoveLayout(Guid layoutID);

        /// <summary>
        /// Überträgt die Werte der Vorlage in den Datensatz
        /// </summary>
        void FillTemplateInRecord(AP_TEMPLATE template, ValnoRo.Database.Interfaces.ICurrentViewData record, Func<int, bool> canFieldWrite);

        /// <summary>
        /// AP_Fields der Tabelle, eingeschränkt auf die übergebenen Felder
        /// </summary>
        List<ValnoRo.Database.Schema.FieldInfo> GetAvailableFields(Int32 tableID, IEnumerable<string> fields);

        /// <summary>
        /// Liefert das System Layout der Tabelle für den Modus
        /// </summary>
        byte[] GetSystemTableLayout(int tableId, TemplateActiveMode templateMode, out int defaultHeight, out int defaultWidth);

        /// <summary>
        /// Transaction control of the controller's unit of work; a transaction begun here should
        /// end in a commit or a rollback.
        /// </summary>
        void BeginTransaction();
        void CommitTransaction();
        void CommitChanges();
        void RollbackTransaction();
        void ReloadChangedObjects();

        /// <summary>
        /// Setzt die globalen Einstellungen der Eingabemasken
        /// </summary>
        void SetInputMaskGlobalSettings(ValnoRo.TableTemplates.BusinessObjects.InputMaskGlobalSettings settings);

        /// <summary>
        /// Liefert die globalen Einstellungen der Eingabemasken
        /// </summary>
        ValnoRo.TableTemplates.BusinessObjects.InputMaskGlobalSettings GetInputMaskGlobalSettings(bool forceReload = false);

        /// <summary>
        /// Liefert ob das Layout angepasst werden darf
        /// </summary>
        bool CanCustomizeLayout();

        #endregion
    }
    #endregion

    #region ITableTemplateControllerBridge

    /// <summary>
    /// Brücke für Startup, da wir uns im Output Layer nicht auf die logische Schicht abstützen sollten.
    /// </summary>
    public interface ITableTemplateControllerBridge
    {
        /// <summary>
        /// Initializes template controller
        /// </summary>
        void InitTemplateBridgeController();

        /// <summary>
        /// Liefert die möglichen Membershipeinstellungen (Sections)
        /// </summary>
        /// <returns>Collection mit den Sections</returns>
        List<Membership> GetMemberships();

        /// <summary>
        /// Benutzerbezogene einstellungen für Layouts und Dokument Vorlagen !Nicht in Multiuser Umgebung verwenden!
        /// --> gefahr des überschreibens der Einstellungen durch andere Benutzer
        /// </summary>
        IDatabaseUserSettings DBUserSettings { get; }

        /// <summary>
        /// Benutzerbezogene einstellungen für die Dokument Vorlagen
        /// Beispielsweise letzte Einstellungen für 
        /// </summary>
        IOnlyUserSettings UserSettings { get; }
        /// <summary>
        /// Ersetzt die Benutzertext, welche durch die AutoValue Expession ausgelöst werden
        /// </summary>
        /// <param name="fieldVal">Benutztertext des Feldes</param>
        /// <returns>True, wenn der Text durch die Funktion ersetzt wurde, False wenn nicht nichts ersetzt wurde</returns>
        bool ResolveAutoValues(ref string fieldVal);
    }

    #endregion
}
