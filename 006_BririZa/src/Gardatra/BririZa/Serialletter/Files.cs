/*
 * Lets the user pick the main document for a serial letter: either a Word template from a combo
 * box or an existing document path typed or browsed. On load it briefly starts Word to read the
 * user and workgroup template folders, fills the combo from the system directory and those
 * folders, and restores the earlier choice from SerialLetterConfig.Current. Every later change of
 * radio button, template or file goes through ManageConfig, which writes the document type and
 * file name back to that shared config and saves it. CanManageConfig stays false while loading, so
 * events raised as controls are set cannot overwrite the stored config.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gardatra.APUtil;
using ValnoRo;
using ValnoRo.SerialLetter.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Word;
using File = System.IO.File;
using Properties = BririZa.Properties;

namespace Gardatra.BririZa.Serialletter
{
    #region Files

    /// <summary>
    /// Files
    /// </summary>
    public partial class Files : XtraUserControl, IElement
    {
        #region Fields
        #endregion Fields

        #region Properties

        /// <summary>
        /// Type
        /// </summary>
        public ElementType Type
        {
            // Reports this element as the file-selection step to callers working through IElement.
            get { return ElementType.Files; }
        }

        /// <summary>
        /// CanManageConfig
        /// </summary>
        private bool CanManageConfig { get; set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Files
        /// </summary>
        public Files()
        {
            this.InitializeComponent();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Manages the config.
        /// </summary>
        private void ManageConfig(bool check)
        {
            // OnLoad clears this flag so that CheckedChanged and SelectedIndexChanged, raised
            // while the saved state is restored, do not write half-set values into the config.
            if (!this.CanManageConfig) return;

            if (this._rbNewDoc.Checked)
            {
                SerialLetterConfig.Current.DocumentType = SerialLetterConfig.MainDocumentType.MSWordTemplate;
                // With no template selected (index -1) the file name becomes empty, which the
                // existence check below rejects when check is true.
                SerialLetterConfig.Current.DocumentFileName = this._cbTemplate.SelectedIndex >= 0 ? ((FileInfo)this._cbTemplate.SelectedItem).FullName : string.Empty;
             }
            else
            {
                SerialLetterConfig.Current.DocumentType = SerialLetterConfig.MainDocumentType.MSWordDocument;
                SerialLetterConfig.Current.DocumentFileName = this._tbFile.Text;
            }

            // The hyperlink label always shows the selected template's full path, even in
            // existing-document mode; OnLbTemplate_OpenLink opens whatever text it holds.
            this.lbTemplate.ToolTip = this.lbTemplate.Text = this._cbTemplate.SelectedIndex >= 0 ? ((FileInfo)this._cbTemplate.SelectedItem).FullName : string.Empty;

            // When check is true and the file is missing, the message is shown and Save is
            // skipped, but the values already assigned to SerialLetterConfig.Current stay in
            // memory. When check is false, the config is saved even for an empty or missing path.
            if (check && !File.Exists(SerialLetterConfig.Current.DocumentFileName))
            {
                XtraMessageBox.Show(this,
                    string.Format(Properties.Resources.FileNotExsits, SerialLetterConfig.Current.DocumentFileName),
                    Properties.Resources.MSG_BOX_CAP, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

             SerialLetterConfig.Current.Save();
       }

        /// <summary>
        /// Adds each file from dir unless files already holds one with the same full path, compared
        /// ordinally and ignoring case, so a file returned by more than one search pattern is
        /// listed once.
        /// </summary>
        private void AddFiles(ICollection<FileInfo> files, IEnumerable<FileInfo> dir)
        {
            foreach (var file in dir)
            {
                if (!files.Where(f => string.Compare(f.FullName, file.FullName, StringComparison.OrdinalIgnoreCase) == 0).Any())
                {
                    files.Add(file);
                }
            }
        }

        /// <summary>
        /// A null or empty folder name adds nothing; otherwise the folder's .dot, .dotx and .dotm
        /// files are added to the combo.
        /// </summary>
        private void AddTemplates(string folderName)
        {
            var defaultName = Properties.Resources.SerialLetterTemplate;

            if (!string.IsNullOrEmpty(folderName))
            {
                var directory = new DirectoryInfo(folderName);

                var files = new List<FileInfo>();
                this.AddFiles(files, directory.GetFiles("*.dot"));
                this.AddFiles(files, directory.GetFiles("*.dotx"));
                this.AddFiles(files, directory.GetFiles("*.dotm"));

                // Ordinal comparison sorts by character code, so "Z.dot" comes before "a.dot".
                files.Sort((y, x) => string.CompareOrdinal(y.Name, x.Name));

                files.ForEach(
                    file =>
                    {
						// Names containing "~$" are skipped; Word creates such owner files beside
						// open documents.
						if(file.Name.IndexOf("~$", StringComparison.Ordinal) == -1)
						{
							_cbTemplate.Properties.Items.Add(file);

							// If several folders hold a file with the default name, the last one
							// added stays selected; OnLoad may then replace it with the configured
							// template.
							if (file.Name == defaultName)
							{
								// Setting SelectedItem raises SelectedIndexChanged; during OnLoad
								// CanManageConfig is false, so ManageConfig returns at once.
								_cbTemplate.SelectedItem = file;
							}
						}
                    });
            }
        }

        #endregion Methods

        #region Events

        private void OnLoad(object sender, EventArgs e)
        {
            if (this.DesignMode) return;

            this.CanManageConfig = false;

            // A Word automation instance is started only to read the two template folder paths,
            // then quit and released through APModules.SafeRelease.
            Word._Application app = new ApplicationClass();
            var userFolderName = app.Options.get_DefaultFilePath(WdDefaultFilePath.wdUserTemplatesPath);
            var workFolderName = app.Options.get_DefaultFilePath(WdDefaultFilePath.wdWorkgroupTemplatesPath);
            // Missing.Value passed by ref for all three optional Quit arguments lets Word use its
            // defaults.
            object item = System.Reflection.Missing.Value;
            app.Quit(ref item,  ref item, ref item);
            APModules.SafeRelease(app);

            var systemFolderName = APModules.ModuleManager.SystemDirectory;
            // Trailing backslashes are removed, e.g. "C:\Prog\System\" becomes "C:\Prog\System".
            systemFolderName = systemFolderName.TrimEnd('\\');

            // Call order fixes the combo order: system templates first, then user, then workgroup,
            // each block sorted on its own.
            this.AddTemplates(systemFolderName);
            this.AddTemplates(userFolderName);
            this.AddTemplates(workFolderName);

            if (SerialLetterConfig.Current.DocumentType == SerialLetterConfig.MainDocumentType.MSWordTemplate)
            {
                this._rbNewDoc.Checked = true;

                // Matches the full path exactly and case-sensitively; if the stored template is
                // not found, the default preselection from AddTemplates remains.
                foreach (FileInfo templateFile in this._cbTemplate.Properties.Items)
                {
                    if (templateFile.FullName == SerialLetterConfig.Current.DocumentFileName)
                    {
                        this._cbTemplate.SelectedItem = templateFile;
                        break;
                    }
                }
            }
            else
            {
                this._rbDoc.Checked = true;

                this._tbFile.Text = SerialLetterConfig.Current.DocumentFileName;
                // The tooltip shows the path only when it is longer than 50 characters; otherwise
                // it is cleared.
                this._tbFile.ToolTip = !string.IsNullOrEmpty(this._tbFile.Text) && this._tbFile.Text.Length > 50 ? this._tbFile.Text : null;
            }

            this.CanManageConfig = true;

            // Saves the restored state once without an existence check, so the config matches the
            // loaded controls, e.g. the default template when none was stored.
            this.ManageConfig(false);
        }

        private void OnButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (sender == this._tbFile)
            {
                var startFolder = string.Empty;
                var membership = GardatraMain.SystemPath;

                var membershipName = SerialLetterConfig.Current.Membership;
                var isGroup = SerialLetterConfig.Current.IsGroup;

                // For a membership other than "System" (any case), the start folder is built two
                // levels above SystemPath: "D:\Data\System\x" gives parent "D:\Data\System", its
                // parent "D:\Data", then "D:\Data\Gruppen\<name>" for groups or
                // "D:\Data\Benutzer\<name>" for users.
                if (!string.IsNullOrEmpty(membership) && string.Compare(membershipName, "System", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    var systemFolder = Directory.GetParent(membership);
                    if (systemFolder.Parent != null)
                    {
                        var parentFolder = systemFolder.Parent.FullName;

                        startFolder = isGroup ? Path.Combine(parentFolder, "Gruppen", membershipName) : Path.Combine(parentFolder, "Benutzer", membershipName);
                    }
                }
                else
                {
                    // Also reached when SystemPath is empty; then the folder does not exist and
                    // InitialDirectory is left unchanged.
                    startFolder = membership;
                }

                if (Directory.Exists(startFolder)) _ofDialog.InitialDirectory = startFolder;

                if (this._ofDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this._tbFile.Text = this._ofDialog.FileName;
                    this._tbFile.ToolTip = !string.IsNullOrEmpty(this._tbFile.Text) && this._tbFile.Text.Length > 50 ? this._tbFile.Text : null;
                }

                // Runs even when the dialog is cancelled; the existence check applies only when
                // the file box holds text.
                this.ManageConfig(!string.IsNullOrEmpty(this._tbFile.Text));
            }
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (sender == this._rbNewDoc || sender == this._rbDoc)
            {
                // Switching modes raises CheckedChanged on both radio buttons, so ManageConfig can
                // run twice for one click.
                this.lbTemplate.Enabled = this._cbTemplate.Enabled = this._rbNewDoc.Checked;
                this._tbFile.Enabled = this._rbDoc.Checked;

                // The check flag depends on the file box even in template mode, where the checked
                // path is the selected template.
                this.ManageConfig(!string.IsNullOrEmpty(this._tbFile.Text));
            }
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == this._cbTemplate)
                this.ManageConfig(true);
        }

        private void OnLbTemplate_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Hands the label's path to the shell's default open action; e.Handled stops the
            // control's own link handling.
            System.Diagnostics.Process.Start(
                new System.Diagnostics.ProcessStartInfo { FileName = this.lbTemplate.Text, Verb = "open" });
            e.Handled = true;
        }

        #endregion Events
    }


    #endregion Files
}
