/*
 * Holds per-user serial letter settings and runs a Word mail merge from them. Current loads the
 * settings lazily from an XML file in the user's folder, or builds defaults, and Save writes them
 * back. Execute exports the queried addresses through the export manager to a CSV file in a temp
 * folder. The export applies the grid's current sort orders and, where personal data fields are
 * exported, asks for and audits the export reason. It then attaches to a running Word or starts
 * one, opens the main document or creates one from the template, and connects the CSV as the mail
 * merge data source for letters or e-mail. When contacts are wanted, it also hands the document to
 * the DMS or records a contact per queried address.
 */
namespace Gardatra.BririZa.Serialletter {
    using APClipboard;
    using APDatabase2;
    using APModuleManagerModuleLib;
    using static Gardatra.APUtil.APModules;
    using APUtil.Helper;
    using ValnoRo;
    using ValnoRo.Database;
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.Database.BusinessObjects.Schema;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Interfaces.Data;
    using ValnoRo.Database.Schema;
    using ValnoRo.DocumentManagement.Interfaces;
    using ValnoRo.ExportManager.Interfaces;
    using ValnoRo.GridControls.Interfaces;
    using ValnoRo.PersonalData;
    using ValnoRo.PersonalData.Classes;
    using ValnoRo.PersonalData.Interfaces;
    using ValnoRo.Settings.Interfaces;
    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Word;

    [Serializable()]
    public class SerialLetterConfig : Serializer<SerialLetterConfig> {
        /// <summary>
        /// Decides in Execute whether the main document is created from DocumentFileName with
        /// Documents.Add (template) or opened directly with Documents.Open (document).
        /// </summary>
        public enum MainDocumentType {
            MSWordTemplate = 0, 
            MSWordDocument = 1
        }
        /// <summary>
        /// Chooses in Execute between a plain form letter and a merge sent to e-mail.
        /// </summary>
        public enum OuputType {
            MSWordSerialLetter = 0, 
            MSWordSerialMail = 1
        }
        /// <summary>
        /// Used only by BringToFront, together with GetActiveWindow, to raise the window after Word
        /// has been shown.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern int SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern IntPtr GetActiveWindow();
        /// <summary>
        /// Cache behind Current; stays null until the first read, after which every caller shares
        /// the same instance.
        /// </summary>
        private static SerialLetterConfig _currentSerialLetterConfig = null;
        /// <summary>
        /// The first access builds the per-user file name. It loads the file if it exists and
        /// otherwise falls back to constructor defaults, which are not written to disk until Save
        /// is called.
        /// </summary>
        public static SerialLetterConfig Current {
            get {
                if(_currentSerialLetterConfig == null) {
                    string fileName = SerialLetterConfig.GetFileName();
                    _currentSerialLetterConfig = File.Exists(fileName)
                        ? SerialLetterConfig.Load(fileName)
                        : new SerialLetterConfig();
                }
                return _currentSerialLetterConfig;
            }
        }
        /// <summary>
        /// Serialized Contact read by GetContact. When empty or not loadable, a new contact is
        /// built from ContactType, ContactIsPrivate, ContactGroup, UserField1-4 and Note instead.
        /// </summary>
        public string SerializedContact {
            get;
            set;
        }
        /// <summary>
        /// Together with Membership and IsGroup, this selects the export format through FindFormat
        /// in Execute. An empty value makes Execute stop with an error message.
        /// </summary>
        public string FormatName {
            get;
            set;
        }
        public OuputType OutputFormat {
            get;
            set;
        }
        public MainDocumentType DocumentType {
            get;
            set;
        }
        /// <summary>
        /// Path of the main document or template. For templates, GetTemporaryFileName derives the
        /// temp copy name from it.
        /// </summary>
        public string DocumentFileName {
            get;
            set;
        }
        public string EMailSubject {
            get;
            set;
        }
        public bool ExecuteEMailExport {
            get;
            set;
        }
        public bool ShowWelcomePage {
            get;
            set;
        }
        public bool UseQueryOnly {
            get;
            set;
        }
        public string UserField1 {
            get;
            set;
        }
        public string UserField2 {
            get;
            set;
        }
        public string UserField3 {
            get;
            set;
        }
        public string UserField4 {
            get;
            set;
        }
        public string Note {
            get;
            set;
        }
        public bool UseContact {
            get;
            set;
        }
        public string ContactGroup {
            get;
            set;
        }
        public bool ContactIsPrivate {
            get;
            set;
        }
        /// <summary>
        /// Set by Execute to the CSV file just exported, right before the settings are saved.
        /// </summary>
        public string DocumentDataSource {
            get;
            set;
        }
        public string Membership {
            get;
            set;
        }
        public bool IsGroup {
            get;
            set;
        }
        public string ContactType {
            get;
            set;
        }
        /// <summary>
        /// Defaults point at the template in the module manager's system directory. UseQueryOnly
        /// starts as true only when the status object reports at least one queried address.
        /// </summary>
        public SerialLetterConfig() {
            ContactType = "SB";
            FormatName = global::BririZa.Properties.Resources.SerialLetterFormat;
            OutputFormat = OuputType.MSWordSerialLetter;
            DocumentType = MainDocumentType.MSWordTemplate;
            DocumentFileName = string.Format("{0}\\{1}", ModuleManager.SystemDirectory, global::BririZa.Properties.Resources.SerialLetterTemplate);
            EMailSubject = string.Empty;
            ExecuteEMailExport = false;
            ShowWelcomePage = true;
            UseQueryOnly = APUtil.APModules.ModuleManager.GetStatusObject().GetQueriedAddressesCount() > 0;
            UseContact = false;
            ContactIsPrivate = false;
            IsGroup = false;
        }
        /// <summary>
        /// Returns the deserialized contact with DATECREATE reset to now. If deserialization fails,
        /// the error is logged and the code falls through to building a new contact. An empty
        /// ContactType is replaced by "SB" and stored back on the config.
        /// </summary>
        public Contact GetContact() {
            Contact result = null;
            if(!string.IsNullOrEmpty(SerializedContact)) {
                try {
                    result = XPSerializer<Contact>.Load(SerializedContact);
                    result.SetMemberValue("DATECREATE", DateTime.Now);
                }
                catch(Exception ex) {
                    result = null;
                    GardatraMain.Logger.Error(this, ex);
                }
            }
            if(result == null) {
                if (string.IsNullOrEmpty(ContactType))
                    ContactType = "SB";
                // The new contact lives in a nested unit of work of the default one.
                // AddQueryContact relies on this when it commits the nested session and then the
                // parent.
                UnitOfWork uow = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.BeginNestedUnitOfWork();
                result = new Contact(uow);
                result.SetMemberValue("ART", ContactType);
                result.SetMemberValue("PRIVATEMARK", ContactIsPrivate);
                result.SetMemberValue("USERGROUP", ContactGroup);
                result.SetMemberValue("CONTACTFREE1", UserField1);
                result.SetMemberValue("CONTACTFREE2", UserField2);
                result.SetMemberValue("CONTACTFREE3", UserField3);
                result.SetMemberValue("CONTACTFREE4", UserField4);
                result.SetMemberValue("NOTES0", Note);
                // CREATEDBY holds this placeholder here; AddQueryContact overwrites it with the
                // current user's short name before committing.
                result.SetMemberValue("CREATEDBY", "$CurUserShortName$");
            }
            return result;
        }
        /// <summary>
        /// Builds &lt;user directory&gt;\&lt;current user short name&gt;\SerialLetterConfig.xml.
        /// Both services are resolved from the container on each call.
        /// </summary>
        private static string GetFileName() {
            ISettings settings = GardatraMain.Container.ResolveType<ISettings>();
            ValnoRo.UserManagement.IUserManagement userManagement = GardatraMain.Container.ResolveType<ValnoRo.UserManagement.IUserManagement>();
            string userDirectory = Path.Combine(settings.UserDirctory, userManagement.CurrentUser.Shortname);
            string fileName = Path.Combine(userDirectory, "SerialLetterConfig.xml");
            return fileName;
        }
        /// <summary>
        /// Any failure, for example a missing user folder or a locked file, is logged and not
        /// rethrown, so callers such as Execute carry on.
        /// </summary>
        public void Save() {
            try {
                string fileName = GetFileName();
                base.Save(fileName);
            }
            catch(Exception ex) {
                GardatraMain.Logger.Error(this, ex);
            }
        }
        /// <summary>
        /// Both Debug overloads skip the logger call entirely unless debug logging is enabled.
        /// </summary>
        private void Debug(string message, Exception exception) {
            if(GardatraMain.Logger.IsDebugEnabled) {
                GardatraMain.Logger.Debug(message, exception);
            }
        }
        private void Debug(string message) {
            if(GardatraMain.Logger.IsDebugEnabled) {
                GardatraMain.Logger.Debug(message);
            }
        }
        /// <summary>
        /// The output file is named after the main document, with spaces replaced by underscores,
        /// inside the temp folder "gardatra\SerialLetter". If DocumentFileName has no name part, an
        /// empty string is returned.
        /// </summary>
        private string GetTemporaryFileName() {
            // Must match the folder that CreateTempDirectory creates, because the CSV and the temp
            // .docx are written there.
            string directoryName = Path.Combine(Path.GetTempPath(), "gardatra");
            directoryName = Path.Combine(directoryName, "SerialLetter");
            string fileName = Path.GetFileNameWithoutExtension(DocumentFileName);
            if(!string.IsNullOrEmpty(fileName)) {
                fileName = fileName.Replace(" ", "_");
                // The result has no extension. For example, "C:\Sys\My Letter.dotx" gives
                // "%TEMP%\gardatra\SerialLetter\My_Letter", and the callers append ".csv" or
                // ".docx".
                fileName = Path.Combine(directoryName, fileName);
                return fileName;
            }
            return fileName;
        }
        /// <summary>
        /// Adds a counter before the extension until the name is free. The counter always goes onto
        /// the original base name: if "My_Letter.csv" and "My_Letter1.csv" exist, the result is
        /// "My_Letter2.csv". A name without a directory part is returned unchanged.
        /// </summary>
        private string CheckAndBuildFileName(string fileName) {
            string extension = Path.GetExtension(fileName);
            string directoryName = Path.GetDirectoryName(fileName);
            string fileNameOnly = Path.GetFileNameWithoutExtension(fileName);
            int index = 1;
            if(!string.IsNullOrEmpty(directoryName)) {
                while(File.Exists(fileName)) {
                    fileName = Path.Combine(directoryName, string.Format("{0}{1}{2}", fileNameOnly, index, extension));
                    index++;
                }
            }
            return fileName;
        }
        /// <summary>
        /// First tries to delete the CSV left by a previous run. If that file is still locked, for
        /// example by Word, deletion fails silently and CheckAndBuildFileName picks a numbered name
        /// instead.
        /// </summary>
        public string CreateDocFileName() {
            CreateTempDirectory();
            string docFileName = string.Format("{0}.csv", GetTemporaryFileName());
            DeleteDocument(docFileName);
            docFileName = CheckAndBuildFileName(docFileName);
            return docFileName;
        }
        /// <summary>
        /// Same scheme as CreateDocFileName, for the .docx that a template-based document is saved
        /// to when the DMS watches it.
        /// </summary>
        public string CreateDotFileName() {
            CreateTempDirectory();
            string dotFileName = string.Format("{0}.docx", GetTemporaryFileName());
            DeleteDocument(dotFileName);
            dotFileName = CheckAndBuildFileName(dotFileName);
            return dotFileName;
        }
        public void DeleteDocument(string fileName) {
            if(File.Exists(fileName)) {
                try {
                    // Clears the read-only attribute first, because File.Delete refuses read-only
                    // files. Any failure is ignored, and the caller copes by choosing a numbered
                    // name.
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }
                catch(Exception) {
                }
            }
        }
        /// <summary>
        /// Failures are swallowed. A missing folder only shows up later, when the export writes the
        /// CSV.
        /// </summary>
        public void CreateTempDirectory() {
            string directoryName = Path.Combine(Path.GetTempPath(), "gardatra");
            directoryName = Path.Combine(directoryName, "SerialLetter");
            try {
                DirectoryInfo info = new DirectoryInfo(directoryName);
                if(!info.Exists) {
                    info.Create();
                }
            }
            catch(Exception) {
            }
        }
        /// <summary>
        /// Brings the calling thread's active window to the foreground after Word has been
        /// activated.
        /// </summary>
        private void BringToFront() {
            SetForegroundWindow(GetActiveWindow());
        }
        /// <summary>
        /// Records one contact for a queried address. All addresses of one run share
        /// createDateTime, and SUPERID links the contact to the address. Errors are logged per
        /// address, so one failure does not stop the loop in Execute.
        /// </summary>
        private void AddQueryContact(int addressId, DateTime createDateTime) {
            try {
                ValnoRo.UserManagement.IUserManagement userManagement = GardatraMain.Container.ResolveType<ValnoRo.UserManagement.IUserManagement>();
                Contact contact = GetContact();
                contact.SetMemberValue("DATECREATE", createDateTime);
                contact.SetMemberValue("DATEMODIFIED", createDateTime);
                contact.SetMemberValue("SUPERID", addressId);
                contact.SetMemberValue("CREATEDBY", userManagement.CurrentUser.Shortname);
                // Dynamic class handling is switched off while committing. It is switched back on
                // for the parent copy only after the parent has been committed.
                contact.IgnoreOptions = IgnoreDynamicClassOptions.All;
                ((UnitOfWork)contact.Session).CommitChanges();
                // The nested commit only moves the changes into the parent unit of work. The
                // parent copy is fetched before the nested session is disposed, and committing the
                // parent writes the contact to the database.
                Contact parentContact = ((NestedUnitOfWork)contact.Session).GetParentObject<Contact>(contact);
                contact.Session.Dispose();
                ((UnitOfWork)parentContact.Session).CommitChanges();
                parentContact.IgnoreOptions = IgnoreDynamicClassOptions.None;
            }
            catch(Exception ex) {
                GardatraMain.Logger.Error(this, ex);
            }
        }
        /// <summary>
        /// Runs the whole merge with the main form disabled. The finally block re-enables it on
        /// every exit, including the early returns. Errors inside the export and Word part show an
        /// error box, while any other failure is only logged.
        /// </summary>
        public void Execute(IWin32Window ownerWindow) {
            if(GardatraMain.MainForm != null) {
                GardatraMain.MainForm.Enabled = false;
            }
            Word._Application application = null;
            Word.Document document = null;
            Word.MailMerge mailMerge = null;
            Type oMissType = null;
            object oMissing = Type.Missing;
            try {
                if(string.IsNullOrEmpty(FormatName) || string.IsNullOrEmpty(DocumentFileName)) {
                    XtraMessageBox.Show(
                        GardatraMain.MainForm, 
                        global::BririZa.Properties.Resources.SSerialletterFormatErrrorMessage, 
                        GardatraMain.MessageBoxTitle, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                    return;
                }
                else {
                    Debug("Serienbrief wird ausgeführt. Export wird erstellt");
                    // The CSV name is created before anything else, so a stale file from an
                    // earlier run is removed or avoided first.
                    string docFileName = this.CreateDocFileName();
                    string documentFileName = DocumentFileName;
                    if(this.DocumentType == MainDocumentType.MSWordTemplate) {
                        // For templates, documentFileName becomes a temp .docx path that is only
                        // used when the DMS saves and watches the document. DocumentFileName
                        // itself is still the source passed to Documents.Add.
                        documentFileName = this.CreateDotFileName();
                    }
                    else {
                        // For an existing document, the companion "~$" file that Word keeps beside
                        // an open document is checked first. If it exists, the document is taken
                        // to be open, and the run stops with a message.
                        string s1 = BuildWatchFileName(documentFileName);
                        if(File.Exists(s1)) {
                            XtraMessageBox.Show(global::BririZa.Properties.Resources.RES_WatchFileExists, GardatraMain.MessageBoxTitle);
                            return;
                        }
                    }
                    Debug(string.Format("Format: {0} nach {1}", IsGroup ? string.Format("[{0}]", Membership) : Membership, docFileName));
                    try {
                        IExportManagerController exportManagerController = GardatraMain.Container.ResolveType<IExportManagerController>();
                        IExportManagerUI exportManagerUI = GardatraMain.Container.ResolveType<IExportManagerUI>();
                        Debug("Export manager geholt:" + exportManagerController + ". Starte RunExport...");
                        EventHandler<CancelEventArgs> progressevent = exportManagerUI.ShowProgressDialog();
                        IExportFormat format = exportManagerController.FindFormat(Membership, IsGroup, FormatName);
                        Debug(string.Format("Export format:'{0}' gefunden", format.SourceFileName));
                        Debug(string.Format("Export format:'{0}' sortierung auf none", format.SourceFileName));
                        IGridController gridController = GardatraMain.Container.ResolveType<IGridController>();
                        Dictionary<TableInfo, Dictionary<FieldInfo, SortingDirection>> sorting = new Dictionary<TableInfo, Dictionary<FieldInfo, SortingDirection>>();
                        List<TableInfo> tables = new List<TableInfo>();
                        // Collects each table used by the format once, by table ID. Fields with a
                        // user attribute or without a database field contribute no table.
                        format.Fields.ForEach(f => {
                            if(f.UserAttribute != null)
                                return;
                            if(f.Field == null)
                                return;
                            if(tables.Exists(t => t.ID == f.Field.Table.ID))
                                return;
                            tables.Add(f.Field.Table);
                        });
                        // Takes over the current grid sort for each table. Tables without a
                        // default data source or without sort info get no entry. A table whose
                        // sort columns match none of its fields gets an empty entry.
                        tables.ForEach(t => {
                            ValnoRo.GridControls.Classes.DataSourceInfo datasourceInfo = gridController.GetDefaultDataSourceInfo(t.LogicalName);
                            if(datasourceInfo == null)
                                return;
                            ValnoRo.GridControls.Classes.SortingInfo sortInfo = gridController.GetCurrentSortInfo(datasourceInfo);
                            if(sortInfo == null)
                                return;
                            if(sorting.ContainsKey(t))
                                return;
                            Dictionary<FieldInfo, SortingDirection> fields = new Dictionary<FieldInfo, SortingDirection>();
                            sortInfo.SortColumns.ToList().ForEach(c => {
                                // Sort columns are matched to fields by logical name, ignoring
                                // case. Columns without a match are skipped, and a field is added
                                // only once.
                                FieldInfo field = t.FieldCollection.Where(f => String.Compare(f.LogicalName, c.ColumnName, StringComparison.OrdinalIgnoreCase) == 0).FirstOrDefault();
                                if(field == null)
                                    return;
                                if(fields.Keys.ToList().Exists(f => f.ID == field.ID))
                                    return;
                                fields.Add(field, c.Ascending ? SortingDirection.Ascending : SortingDirection.Descending);
                            });
                            if(fields.Any()) {
                                // Appends the table's ID field as a final tie-breaker in the
                                // direction of the last sort column, unless ID is already sorted.
                                // For example, NAME descending becomes NAME descending, then ID
                                // descending.
                                FieldInfo idField = fields.Keys.Where(f => f.LogicalName.Equals("ID")).FirstOrDefault();
                                if(idField == null) {
                                    if(t.FieldCollection.Where(f => f.LogicalName.Equals("ID")).FirstOrDefault() != null) {
                                        KeyValuePair<FieldInfo, SortingDirection> lastSorting = fields.Last();
                                        fields.Add(t.FieldCollection.Where(f => f.LogicalName.Equals("ID")).FirstOrDefault(), lastSorting.Value);
                                    }
                                }
                            }
                            sorting.Add(t, fields);
                        });
                        Result result = null;
                        // The reason dialog is shown only when personal data handling is active,
                        // the format exports a personal data field, and the settings ask for a
                        // reason in the serial letter area. Otherwise result stays null and no
                        // audit is written.
                        if(HasPersonalDataField(format.Fields) && GardatraMain.Container.ResolveType<IPersonalDataController>().CurrentPersonalDataSettings.SettingsExport.ExportAskForReasonAskForArea(AuditArea.SerialLetter)) {
                            IPersonalDataControllerUI personalDataControllerUI = GardatraMain.Container.ResolveType<IPersonalDataControllerUI>();
                            result = personalDataControllerUI.ShowPersonalDataExportTransferDialog(ownerWindow, null, false, AuditArea.SerialLetter);
                            // On cancel, the progress dialog is closed through its handler with
                            // Cancel set, the main form is shown, and the method returns before
                            // anything is exported.
                            if(result == null || result.DlgResult == DialogResult.Cancel) {
                                if(progressevent != null) {
                                    progressevent(this, new CancelEventArgs() { Cancel = true });
                                }
                                if(GardatraMain.MainForm != null) {
                                    GardatraMain.MainForm.Show();
                                }
                                return;
                            }
                        }
                        Debug(string.Concat("Export format:'", format.SourceFileName, "' sortieren"));
                        // Writes the export of the queried addresses to docFileName with the
                        // sorting built above. exportManagerController.ExportedIds afterwards
                        // holds the records used for the audit below.
                        exportManagerController.RunFormat(
                            format,
                            docFileName,
                            progressevent,
                            ValnoRo.ExportManager.Interfaces.Scope.Query,
                            FieldMemberShipExt.BlockingLetter,
                            sorting,
                            ValnoRo.Database.BusinessObjects.Data.InactiveScope.SerialLetter,
                            false);
                        if(result != null) {
                            Debug("Export geglückt. Protokolieren der PBD's");
                            IPersonalDataController personalDataController = GardatraMain.Container.ResolveType<IPersonalDataController>();
                            // A planned transfer is audited with its target and target country. A
                            // plain export leaves both empty.
                            if(result.TransferPlanned) {
                                personalDataController.AuditPersonalDataEntrys(
                                    exportManagerController.ExportedIds,
                                    result.ExportReason,
                                    string.Empty,
                                    result.TransferTarget,
                                    result.TransferTargetCountry,
                                    AuditOperation.ExportAndTransfer,
                                    AuditArea.SerialLetter);
                            }
                            else {
                                personalDataController.AuditPersonalDataEntrys(
                                    exportManagerController.ExportedIds,
                                    result.ExportReason,
                                    string.Empty,
                                    string.Empty,
                                    string.Empty,
                                    AuditOperation.Export,
                                    AuditArea.SerialLetter);
                            }
                        }
                        Debug("Export geglückt. Word Application in ROT suchen");
                        try {
                            // Reuses a Word instance already registered in the running object
                            // table. If none is found, the exception is only logged at debug level
                            // and a new Word is started.
                            application = Marshal.GetActiveObject("Word.Application") as Word._Application;
                        }
                        catch(Exception ex) {
                            Debug("Fehler beim GetActiveObject (GetObjekt) 'Word.Application'", ex);
                        }
                        if(application == null) {
                            Debug("Word starten und erzeugen.");
                            application = new Word.ApplicationClass();
                        }
                        Debug("Word.Applicatiopn erzeugt");
                        // The original DocumentFileName is opened, not the temp copy. A template
                        // therefore yields a new unsaved document based on it.
                        object fileName = DocumentFileName;
                        if(this.DocumentType != MainDocumentType.MSWordTemplate) {
                            document = application.Documents.Open(ref fileName, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                        }
                        else {
                            document = application.Documents.Add(ref fileName, ref oMissing, ref oMissing, ref oMissing);
                        }
                        // Saves the settings, including this data source, before the merge is
                        // configured, so they are written even if Word fails later.
                        DocumentDataSource = docFileName;
                        Save();
                        if(UseContact) {
                            IDmsController dmsController = GardatraMain.Container.ResolveType<IDmsController>();
                            string constr;
                            // With the DMS active, a template-based document is first saved as
                            // .docx under the temp name. The DMS then watches that file, together
                            // with these settings serialized to a string. Errors here are logged
                            // and the merge still goes on.
                            if(dmsController.DmsActive("SB", out constr)) {
                                try {
                                    GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.ReloadChangedObjects();
                                    if(this.DocumentType == MainDocumentType.MSWordTemplate) {
                                        object fileNameDoc = documentFileName;
                                        object saveFormat = WdSaveFormat.wdFormatXMLDocument;
                                        document.SaveAs(ref fileNameDoc, ref saveFormat, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                                    }
                                    Debug("DMS aktiv, überwache tilde dokument :" + documentFileName);
                                    dmsController.WatchForSerialLetterDocument(documentFileName, this.SaveToString());
                                }
                                catch(Exception ex) {
                                    GardatraMain.Logger.Error(this, ex);
                                }
                            }
                            else {
                                // Without the DMS, one contact is stored per currently queried
                                // address, all with the same creation time.
                                DateTime createDateTime = DateTime.Now;
                                Debug("DMS nicht aktiv");
                                IQueryInfo queryInfo = GardatraMain.Container.ResolveType<IQueryInfo>();
                                IList<int> ids = queryInfo.GetQueriedAddressIds();
                                ids.ToList().ForEach(addressId => AddQueryContact(addressId, createDateTime));
                            }
                        }
                        // Word is shown and activated before the mail merge is set up.
                        application.Visible = true;
                        application.Activate();
                        BringToFront();
                        Debug("Mailmerge holen");
                        mailMerge = document.MailMerge;
                        Debug("Serienbief einstellen");
                        mailMerge.MainDocumentType = WdMailMergeMainDocType.wdFormLetters;
                        Debug("Mit Datenquelle verbinden");
                        // Connects the exported CSV as the data source of a form-letter merge. The
                        // field count is logged only for diagnosis.
                        mailMerge.OpenDataSource(docFileName, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                                     ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                                      ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                        Debug("Anzahl Felder gefunden:" + mailMerge.Fields.Count.ToString());
                        // E-mail merges take the recipient from a data column named "EMail", so
                        // the export format has to provide that column. The merge is sent at once
                        // only when ExecuteEMailExport is set; otherwise the user finishes it in
                        // Word.
                        if(this.OutputFormat == OuputType.MSWordSerialMail) {
                            Debug("Umschalten auf E-Mail");
                            mailMerge.Destination = WdMailMergeDestination.wdSendToEmail;
                            mailMerge.SuppressBlankLines = true;
                            mailMerge.MailAddressFieldName = @"EMail";
                            Debug("Subject ist: " + EMailSubject);
                            mailMerge.MailSubject = EMailSubject;
                            if(ExecuteEMailExport) {
                                Debug("Und das Teil ausführen");
                                object oFalse = false;
                                mailMerge.Execute(ref oFalse);
                            }
                        }
                        else {
                            try {
                                // For letters, switches off the field-code view so that merged
                                // values are displayed. A failure is only logged.
                                mailMerge.ViewMailMergeFieldCodes = 0;
                            }
                            catch(Exception ex) {
                                GardatraMain.Logger.Error(@"Fehler beim setzen von ViewMailMergeFieldCodes", ex);
                            }
                        }
                    }
                    catch(Exception ex) {
                        GardatraMain.Logger.Error(@"Fehler beim exportieren", ex);
                        ErrorBox.ShowError(
                            global::BririZa.Properties.Resources.SSerialletterErrorCaption,
                            global::BririZa.Properties.Resources.SSerialletterErrorHeader,
                            global::BririZa.Properties.Resources.SSerialletterErrorMessage,
                            String.Empty,
                            ex, ownerWindow);
                    }
                }
            }
            catch(Exception ex) {
                GardatraMain.Logger.Error(@"Fehler beim schrieben des Serienbriefes", ex);
            }
            finally {
                // Every COM reference is handed to SafeRelease, even when it was never assigned,
                // and the main form is enabled again on every path.
                SafeRelease(oMissType);
                SafeRelease(application);
                SafeRelease(document);
                SafeRelease(mailMerge);
                if(GardatraMain.MainForm != null) {
                    GardatraMain.MainForm.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Returns false whenever personal data handling is switched off. Otherwise it checks
        /// whether any format field with a database field carries the PersonalDataField flag.
        /// </summary>
        private bool HasPersonalDataField(List<IExportField> formatFields) {
            if (GardatraMain.GardatraStatusInfo.PbdActive)
                return formatFields.Any(f => f.Field != null && f.Field.MembershipExt.HasFlag(FieldMemberShipExt.PersonalDataField));
            return false;
        }
        /// <summary>
        /// Derives the "~$" companion name Word uses for an open document, cutting characters
        /// depending on the base name length. For example, "Letter.docx" (6) gives "~$Letter.docx",
        /// "Invoice.docx" (7) gives "~$nvoice.docx", and "Invoice1.docx" (8) gives "~$voice1.docx".
        /// </summary>
        private string BuildWatchFileName(string srcFileName) {
            string srcDir = Path.GetDirectoryName(srcFileName);
            string fileName = Path.GetFileName(srcFileName);
            string ext = Path.GetExtension(srcFileName);
            if(fileName.Length - ext.Length < 7) {
                fileName = "~$" + fileName;
            }
            else if(fileName.Length - ext.Length < 8) {
                fileName = "~$" + fileName.Substring(1);
            }
            else {
                fileName = "~$" + fileName.Substring(2);
            }
            return Path.Combine(srcDir, fileName);
        }
    }
}
