/*
 * Exports chosen selection lists, with their abbreviation entries, to XML .csl files and imports
 * such files back, either one file or a whole folder at a time. On load it reads all
 * SelectionListDictionary and SelectionList rows from the system unit of work, drops the reserved
 * lists and binds the rest to the grid as SelectionListToExport rows, whose Selected column marks
 * what to export. Export writes one SelectionListToSave per list into the chosen folder. Import
 * reads it back, settles any name clash with the user, stores the list and its entries with a
 * commit per object, then rebuilds the grid data. Lists that had entries with blank fields are
 * gathered in a shared list, which is shown and cleared after a single-file import or at the end
 * of a folder import.
 */
using Gardatra.APUtil;
using ValnoRo;
using ValnoRo.Database;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using BririZa.Properties;
using APDatabaseUI.SelectionListManager;

namespace BririZa.SelectionListManager.Forms
{
    public partial class SelectionListImportExportDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Live XPO collection of every list header in the system database. Import replaces it
        /// after each run so that new headers are found by CheckExistingListName.
        /// </summary>
        private XPCollection<SelectionListDictionary> _selectionListDictionary { get; set; }
        /// <summary>
        /// Rows bound to the grid, with the reserved lists already filtered out. Name lookups
        /// during import search only this list, so a file named like a reserved list is treated as
        /// new.
        /// </summary>
        private List<SelectionListToExport> _selectionListToExport { get; set; }
        /// <summary>
        /// All abbreviation rows of every list, loaded once; GetAbbrevialtions filters them in
        /// memory by ListenId.
        /// </summary>
        private XPCollection<SelectionList> _abbreviationList { get; set; }

        /// <summary>
        /// Filled by ImportAbbreviations with lines like "- Name (3)". It is read and cleared
        /// either by Import, for one file, or by importDirectoryButton_Click, for a folder.
        /// </summary>
        private readonly List<string> _selectionListWithMissingContent;

        public SelectionListImportExportDialog()
        {
            InitializeComponent();

            this._selectionListWithMissingContent = new List<string>();
        }

        #region Help
        /// <summary>
        /// Gives HelpManager first claim on each window message, which goes with the form's
        /// HelpButton; only messages it does not handle reach the default form processing.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (!HelpManager.WndProc(ref m, this))
            {
                base.WndProc(ref m);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
      
        /// <summary>
        /// Grid row and serialised header of an exported list. XmlSerializer writes public fields
        /// and properties under their member names, so renaming any public member changes the .csl
        /// format and stops older files from loading.
        /// </summary>
        public class SelectionListToExport
        {
            public string _UserLevelName;
            public string UserLevelName
            {
                get { return this._UserLevelName; }
                set { this._UserLevelName = value; }
            }
            public string _LogicalName;
            public string _Class;
            public int _ID;
            [NonSerialized]
            private bool _selected;
            public bool Selected
            {
                get { return this._selected; }
                set { this._selected = value; }
            }
        }

        /// <summary>
        /// Serialised form of one abbreviation row. On import, _ListenId is ignored and the target
        /// list's ID is used instead.
        /// </summary>
        public class AbbreviationToExport
        {
            public string _Kurzform;
            public string _Langform;
            public int _ListenId;
        }

        /// <summary>
        /// Root element of a .csl file: one list header plus all of its entries.
        /// </summary>
        public class SelectionListToSave
        {
            public SelectionListToExport SelectionList;
            public List<AbbreviationToExport> Abbreviations;
        }

        /// <summary>
        /// Runs once when the form opens. Setting DeleteObjectOnRemove means that removing a row
        /// from _abbreviationList also deletes it in the database.
        /// </summary>
        private void SelectionListImportExportDialog_Load(object sender, EventArgs e)
        {
            _selectionListDictionary = new XPCollection<SelectionListDictionary>(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
            _abbreviationList = new XPCollection<SelectionList>(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
            _abbreviationList.DeleteObjectOnRemove = true;
            _selectionListToExport = ConvertSelectionListDictionaryToSelectionListToExport(_selectionListDictionary);
            selectionListsGridControl.DataSource = _selectionListToExport;
        }

        /// <summary>
        /// Imports a single chosen file. Errors from reading or parsing the file are shown and
        /// logged here, while errors inside Import are only logged by Import itself.
        /// </summary>
        private void importButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    SelectionListToSave selectionListToSave = DeserialiseSavedSelectionList(openFileDialog1.FileName);
                    Import(selectionListToSave);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, Resources.SelListExport_Error, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                GardatraMain.Logger.Error("Error in importButton_Click", ex);
            }
        }


        /// <summary>
        /// Imports every .csl file directly in the chosen folder; subfolders are not searched.
        /// Import is called with importFile false, so blank-content reports pile up and are shown
        /// together once, after the last file.
        /// </summary>
        private void importDirectoryButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (folderBrowserDialog2.ShowDialog(this) == DialogResult.OK)
                {
                    var rootFolder = new DirectoryInfo(folderBrowserDialog2.SelectedPath);
                    var subDirs = rootFolder.GetFiles("*.csl");

                    if (subDirs.Count() == 0)
                    {
                        XtraMessageBox.Show(this, Resources.SelListImport4, Resources.Information_txt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // If one file fails to deserialise, the catch below ends the loop: later files
                    // are skipped and the collected blank-content names stay in the list.
                    foreach (var file in subDirs)
                    {
                        var selectionListToSave = DeserialiseSavedSelectionList(file.FullName);
                        Import(selectionListToSave, false);
                    }

                    if (_selectionListWithMissingContent.Count > 0)
                    {
                        XtraMessageBox.Show(this, string.Format(Resources.ImportMessageContentIsMissing, string.Join(",\n", _selectionListWithMissingContent)), Resources.Information_txt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    _selectionListWithMissingContent.Clear();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(Resources.SelListExport_Error, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                GardatraMain.Logger.Error("Error in importDirectoryButton_Click", ex);
            }
        }

        /// <summary>
        /// Export runs in three passes: a check on the names of the selected rows, a pass that asks
        /// about files already in the target folder, and a write pass.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            try
            {
                var listToExport = _selectionListToExport.Where((selectionListToExport) => selectionListToExport.Selected == true).ToList();
                Dictionary<string, string> cleanedObjectNameList = new Dictionary<string, string>();
                bool isRenamed = false;

                foreach (SelectionListToExport selectionListToExport in listToExport)
                {
                    // One name with unusable characters is enough to ask once. No stops the whole
                    // export, and Yes switches every selected name to its cleaned form.
                    if (SelectionManagerHelper.HaveSymbolnameWrongSigns(selectionListToExport.UserLevelName))
                    {
                        var dialog = XtraMessageBox.Show(this, Resources.InvalidTextSymbolExportError, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dialog == DialogResult.No)
                        {
                            return;
                        }
                        isRenamed = true;
                        break;
                    }
                }

                if (isRenamed)
                {
                    cleanedObjectNameList = CleanExportFilesFromSymbols(listToExport);
                }

                if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    var selectedPath = folderBrowserDialog1.SelectedPath;

                    if (listToExport.Count > 0)
                    {
                        bool override_all = false;
                        bool result = false;

                        // Stops at the first target file that already exists. Yes sets
                        // override_all for every later write, No leaves existing files untouched,
                        // and Cancel ends the export. result becomes true for each name checked
                        // before that file, so answering No on the very first name shows no
                        // success message.
                        foreach (var selectionListToExport in listToExport)
                        {
                            var name = (isRenamed ? cleanedObjectNameList[selectionListToExport.UserLevelName] : selectionListToExport.UserLevelName) + ".csl";
                            if (File.Exists(Path.Combine(selectedPath, name)))
                            {
                                var overrideResult = XtraMessageBox.Show(this, Resources.FileExsitsInPath, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                if (overrideResult == DialogResult.Yes)
                                {
                                    override_all = true;
                                    result = true;
                                }
                                if (overrideResult == DialogResult.Cancel)
                                {
                                    return;
                                }
                                break;
                            }
                            result = true;
                        }

                        // Writes a file only when its path is free, or when it is taken and
                        // override_all was set; files already there are otherwise skipped without
                        // a message.
                        foreach (var selectionListToExport in listToExport)
                        {
                            var abbreviations = GetAbbrevialtions(selectionListToExport._ID);
                            var exportAbbreviations = ConvertAbbreviationToAbbreviationToExport(abbreviations);

                            if (exportAbbreviations != null)
                            {
                                var selectionListToSave = new SelectionListToSave
                                {
                                    Abbreviations = exportAbbreviations,
                                    SelectionList = selectionListToExport,
                                };

                                var importer = new XmlReflectionImporter();
                                var serializer = new XmlSerializer(importer.ImportTypeMapping(typeof(SelectionListToSave)));

                                // The name must be computed the same way as in the check pass
                                // above, or the two passes would look at different paths.
                                var objectName = (isRenamed ? cleanedObjectNameList[selectionListToExport.UserLevelName] : selectionListToExport.UserLevelName) + ".csl";
                                var fullPath = Path.Combine(selectedPath, objectName);
                                if (!File.Exists(fullPath))
                                {
                                    using (TextWriter writer = new StreamWriter(fullPath))
                                    {
                                        serializer.Serialize(writer, selectionListToSave);
                                        writer.Close();
                                    }
                                }
                                else
                                {
                                    if (override_all == true)
                                    {
                                        File.Delete(fullPath);
                                        using (TextWriter writer = new StreamWriter(fullPath))
                                        {
                                            serializer.Serialize(writer, selectionListToSave);
                                            writer.Close();
                                        }
                                    }
                                }
                            }
                        }
                        if (result)
                        {
                            XtraMessageBox.Show(this, Resources.SelListExport3, Resources.Information_txt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(Resources.SelListExport_Error, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                GardatraMain.Logger.Error("Error in exportButton_Click", ex);
            }
        }

        /// <summary>
        /// Maps each original name to a file-safe name: every character from
        /// Path.GetInvalidFileNameChars becomes "_", and clashes get a number appended. For
        /// example, "A/B" and then "A\B" give "A_B" and then "A_B1". Two selected rows with the
        /// same UserLevelName make Add throw, and exportButton_Click then shows the error.
        /// </summary>
        private Dictionary<String, String> CleanExportFilesFromSymbols(List<SelectionListToExport> toExport)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            List<string> alreadyCheckedValues = new List<string>();
            var invalidChars = Path.GetInvalidFileNameChars().ToList();

            foreach (var selectionListToExport in toExport)
            {
                var tempFileName = selectionListToExport.UserLevelName;

                foreach (var invalidChar in invalidChars)
                {
                    if (tempFileName.Contains(invalidChar))
                    {
                        tempFileName = tempFileName.Replace(invalidChar.ToString(CultureInfo.InvariantCulture), "_");
                    }
                }

                tempFileName = renameFileName(alreadyCheckedValues, tempFileName, tempFileName, 0);
                alreadyCheckedValues.Add(tempFileName);

                result.Add(selectionListToExport.UserLevelName, tempFileName);
            }

            return result;
        }

        /// <summary>
        /// Returns the first free candidate, trying tempFileName first and then originalFileName
        /// followed by 1, 2, 3 and so on. For example, if "X" and "X1" are taken, the result is
        /// "X2". The compare is ordinal and case-sensitive.
        /// </summary>
        private string renameFileName(List<string> toExport, string originalFileName, string tempFileName, int count)
        {
            if (!toExport.Exists(x => string.Equals(x, tempFileName)))
            {
                return tempFileName;
            }

            count++;

            return renameFileName(toExport, originalFileName, originalFileName + count.ToString(), count);
        }

        private List<AbbreviationToExport> ConvertAbbreviationToAbbreviationToExport(List<SelectionList> abbreviations)
        {
            List<AbbreviationToExport> abbreviationsToExport = new List<AbbreviationToExport>();
            foreach (var abbreviation in abbreviations)
            {
                abbreviationsToExport.Add(new AbbreviationToExport
                {
                    _Kurzform = abbreviation.Kurzform,
                    _Langform = abbreviation.Langform,
                    _ListenId = abbreviation.ListenId,
                });
            }
            return abbreviationsToExport;
        }

        /// <summary>
        /// Skips reserved lists by LogicalName: "SYMBOLS" in any case, names starting with
        /// "USERNAMES" in any case, and names starting with "ZIPs" with exactly that casing, so
        /// "zips1" is still listed.
        /// </summary>
        private List<SelectionListToExport> ConvertSelectionListDictionaryToSelectionListToExport(XPCollection<SelectionListDictionary> selectionListsToConvert)
        {
            List<SelectionListToExport> slToExport = new List<SelectionListToExport>();
            foreach (var sl in selectionListsToConvert)
            {
                if (sl.LogicalName.ToUpper() == "SYMBOLS"
                    || sl.LogicalName.StartsWith("ZIPs")
                    || sl.LogicalName.ToUpper().StartsWith("USERNAMES"))
                    continue;

                slToExport.Add(new SelectionListToExport
                {
                    UserLevelName = sl.UserLevelName,
                    _LogicalName = sl.LogicalName,
                    _Class = sl.Class,
                    _ID = sl.ID,
                });
            }

            return slToExport;
        }

        /// <summary>
        /// Filters the cached collection rather than the database, so rows added since the last
        /// Reload are not seen.
        /// </summary>
        private List<SelectionList> GetAbbrevialtions(int listenId)
        {
            return _abbreviationList.Where(abbreviation => abbreviation.ListenId == listenId).ToList();
        }

        private SelectionListToExport GetSelectionList(string userLevelName)
        {
            return _selectionListToExport.Where(selectionList => selectionList.UserLevelName == userLevelName).FirstOrDefault();
        }

        /// <summary>
        /// FileMode.Open throws if the file is gone, and a malformed file makes Deserialize throw;
        /// both exceptions go back to the calling button handler.
        /// </summary>
        private SelectionListToSave DeserialiseSavedSelectionList(string fileName)
        {
            var importer = new XmlReflectionImporter();
            var serializer = new XmlSerializer(importer.ImportTypeMapping(typeof(SelectionListToSave)));
            using (var stream = new FileStream(fileName, FileMode.Open))
            {
                return (SelectionListToSave)serializer.Deserialize(stream);
            }
        }

        /// <summary>
        /// Matches the imported header against the grid rows by exact UserLevelName. With no match,
        /// a new header is created. With a match, the user picks Replace, NewName or Cancel.
        /// </summary>
        private void Import(SelectionListToSave selectionListToImport, bool importFile = true)
        {
            try
            {
                var result = false;
                var selectionListByName = _selectionListToExport.Where(sl => sl.UserLevelName == selectionListToImport.SelectionList.UserLevelName).FirstOrDefault();
                if (selectionListByName != null)
                {
                    var importResult = ExistedSelectionListDialog.ExistSelectionListFormResult.Cancel;
                    var nameWasTakenOnce = true;
                    var nameToCompare = "";
                    var newName = "";

                    // Keeps asking until the user cancels, chooses Replace, or gives a new name
                    // that CheckExistingListName does not find among the headers.
                    while (nameWasTakenOnce)
                    {
                        var existedSelectionListDialog = new ExistedSelectionListDialog();
                        existedSelectionListDialog.Show(this, selectionListToImport.SelectionList.UserLevelName);
                        importResult = existedSelectionListDialog.DlgResult;

                        if (importResult == ExistedSelectionListDialog.ExistSelectionListFormResult.Cancel
                            || importResult == ExistedSelectionListDialog.ExistSelectionListFormResult.Replace)
                            break;

                        if (importResult == ExistedSelectionListDialog.ExistSelectionListFormResult.NewName)
                        {
                            var slb = this.GetSelectionList(existedSelectionListDialog.NewSelectionListName);
                            nameToCompare = existedSelectionListDialog.NewSelectionListName;
                            if (!this.CheckExistingListName(nameToCompare))
                            {
                                nameWasTakenOnce = false;
                                newName = existedSelectionListDialog.NewSelectionListName;
                            }
                            else
                            {
                                string message = Resources.SelListWarning1;
                                message = message.Replace("{REPLACE}", existedSelectionListDialog.NewSelectionListName);
                                XtraMessageBox.Show(this, message, Resources.SymManWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }

                    // Replace keeps the existing header and its ID but deletes all of its entries
                    // and commits before adding the entries from the file.
                    if (importResult == ExistedSelectionListDialog.ExistSelectionListFormResult.Replace)
                    {
                        var abbreviations = GetAbbrevialtions(selectionListByName._ID);

                        if (abbreviations != null)
                        {
                            foreach (SelectionList a in abbreviations)
                            {
                                a.Delete();
                            }
                            GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
                        }

                        ImportAbbreviations(selectionListToImport.Abbreviations, selectionListByName._ID);
                        result = true;
                    }

                    // Two commits are needed here: the first one stores the header so that, after
                    // Reload, its ID is known, and the second stores the LogicalName built from
                    // that ID, e.g. ID 42 gives "UserList42".
                    if (importResult == ExistedSelectionListDialog.ExistSelectionListFormResult.NewName)
                    {
                        SelectionListDictionary slNew = new SelectionListDictionary(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
                        slNew.UserLevelName = newName;
                        slNew.Class = selectionListToImport.SelectionList._Class;
                        slNew.Save();

                        GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
                        slNew.Reload();

                        slNew.LogicalName = "UserList" + slNew.ID;
                        slNew.Save();
                        GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
                        slNew.Reload();
                        ImportAbbreviations(selectionListToImport.Abbreviations, slNew.ID);
                        XtraMessageBox.Show(this, string.Format(Resources.RenamedImportMessageSuccess, slNew, MessageBoxButtons.OK));
                    }
                }
                else
                {
                    SelectionListDictionary selectionListDictionary = new SelectionListDictionary(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
                    selectionListDictionary.UserLevelName = selectionListToImport.SelectionList.UserLevelName;
                    selectionListDictionary.Class = selectionListToImport.SelectionList._Class;
                    selectionListDictionary.Save();

                    GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
                    selectionListDictionary.Reload();

                    selectionListDictionary.LogicalName = "UserList" + selectionListDictionary.ID;
                    selectionListDictionary.Save();
                    GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
                    selectionListDictionary.Reload();

                    result = true;

                    ImportAbbreviations(selectionListToImport.Abbreviations, selectionListDictionary.ID);
                }

                // In single-file mode only the first collected name is shown, and the list is
                // cleared so that it does not carry over into the next import.
                if (importFile && _selectionListWithMissingContent.Count > 0)
                {
                    XtraMessageBox.Show(this, string.Format(Resources.ImportMessageContentIsMissing, string.Join(", \n", new List<string> { _selectionListWithMissingContent[0] })), Resources.Information_txt, MessageBoxButtons.OK, MessageBoxIcon.Information);                    
                    _selectionListWithMissingContent.Clear();
                }

                // Reloads headers and entries and rebuilds the grid rows, so later name checks and
                // exports see what was just imported; earlier Selected ticks are lost.
                this._selectionListDictionary = new XPCollection<SelectionListDictionary>(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
                this._abbreviationList.Reload();
                this._selectionListToExport.Clear();
                this._selectionListToExport = ConvertSelectionListDictionaryToSelectionListToExport(this._selectionListDictionary);
                this.selectionListsGridControl.DataSource = this._selectionListToExport;

                if (result)
                { 
                    XtraMessageBox.Show(this, string.Format(Resources.ImportMessageSuccess,
                        string.Join("", new[] { selectionListToImport.SelectionList.UserLevelName }), MessageBoxButtons.OK));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the caller cannot tell that the import failed,
                // and objects committed before the failure stay in the database.
                GardatraMain.Logger.Error("Error in Import", ex);
            }

        }

        /// <summary>
        /// Compares the ToString() text of each header in the current collection with the candidate
        /// name, ignoring case; the reserved lists are checked too.
        /// </summary>
        private bool CheckExistingListName(string newListNameToCheck)
        {
            foreach (var sl in this._selectionListDictionary)
            {
                if(string.Equals(sl.ToString(), newListNameToCheck, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Saves and commits each entry on its own under the given list ID, including entries with
        /// blank fields. It counts one missing field per blank Kurzform or Langform: for example
        /// ("", "x"), ("", "") and ("a", "b") give 3.
        /// </summary>
        private void ImportAbbreviations(List<AbbreviationToExport> abbreviations, int listenId)
        {
            try
            {
                var foundMissingContent = false;
                var missingContentEntries = 0;

                foreach (AbbreviationToExport abbreviation in abbreviations)
                {
                    var ab = new SelectionList(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
                    ab.Kurzform = abbreviation._Kurzform;
                    ab.Langform = abbreviation._Langform;
                    ab.ListenId = listenId;

                    if (string.IsNullOrWhiteSpace(ab.Kurzform) || string.IsNullOrWhiteSpace(ab.Langform))
                    {
                        foundMissingContent = true;
                        missingContentEntries++;
                        if (string.IsNullOrWhiteSpace(ab.Kurzform) && string.IsNullOrWhiteSpace(ab.Langform))
                        {
                            missingContentEntries++;
                        }
                    }

                    ab.Save();
                    GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
                    ab.Reload();
                }

                if (foundMissingContent)
                {
                    // Looks up the header by ID so that the report shows the name as actually
                    // stored, which is the new name in the NewName case.
                    var systemList = GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.FindObject<SelectionListDictionary>(CriteriaOperator.Parse("ID = ?", listenId));
                    this._selectionListWithMissingContent.Add($"- {systemList.UserLevelName} ({missingContentEntries})");
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in ImportAbbreviations", ex);
            }
        }

        /// <summary>
        /// Ticks every row in the backing list, including rows hidden by the auto filter row.
        /// RefreshData is needed because a plain List does not tell the grid that its values
        /// changed.
        /// </summary>
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            foreach (var selectionList in this._selectionListToExport)
            {
                selectionList.Selected = true;
            }
            this.selectionListsGridView.RefreshData();
        }
    }
}
