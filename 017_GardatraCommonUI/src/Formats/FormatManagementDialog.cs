/*
 * Copies format files of one format type from a source area to a target area, and deletes files
 * from the target area. The constructor fills the type combo with sorted captions and fills both
 * area combos with the areas the current permissions allow. Changing the type or an area reloads
 * the matching list through LoadFormats. AddFormat builds file names through the source-area
 * controller, asks FormatCopyRenameDialog what to do when a name already exists, copies the file
 * and updates the target list. RemoveFormat deletes a file after the user confirms. All changes go
 * straight to the file system.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.FormatManager.Interfaces;
using ValnoRo.FormatManager.Types;
using ValnoRo.Permissions.Interfaces;
using Gardatra.CommonUI.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Gardatra.CommonUI.Formats
{
	public class FormatManagementDialog : XtraForm
	{
		/// <summary>
		/// Source-area controller. It supplies the type captions and builds file names for both the
		/// source and the target area.
		/// </summary>
		private readonly IFormatController _formatController;
		private readonly IFormatManager _formatManager;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SimpleButton buttonOK;
		private DevExpress.XtraEditors.ComboBoxEdit comboSourceArea;
		private DevExpress.XtraEditors.ComboBoxEdit comboTargetArea;
		private DevExpress.XtraEditors.SimpleButton buttonAdd;
		private DevExpress.XtraEditors.ListBoxControl listBoxSourceFormats;
		private DevExpress.XtraEditors.ListBoxControl listBoxTargetFormats;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.SimpleButton buttonRemove;
		private DevExpress.XtraEditors.ImageComboBoxEdit comboFormatTypes;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

		public FormatManagementDialog()
		{
			InitializeComponent();

			_formatManager = GardatraMain.Container.ResolveType<IFormatManager>();
			_formatController = _formatManager.GetFormatController(FormatManagerModes.ManageSourceAreas);


			// Builds one item per FormatType value. A type with a blank caption is shown as "__"
			// plus its enum name, for example "__MultiLetter", so it never appears empty.
			List<ImageComboBoxItem> items = new List<ImageComboBoxItem>();
			foreach (FormatType ft in Enum.GetValues(typeof(FormatType)))
			{

				string ftName = _formatController.GetFormatCaption(ft);
				if (string.IsNullOrWhiteSpace(ftName))
				{
					ftName = "__" + ft.ToString();
				}
				items.Add(new ImageComboBoxItem( ftName, ft));
			}

			comboFormatTypes.Properties.Items.Clear();
			// Items are ordered by their caption text, which is the item's Description.
			items = items.OrderBy(x => x.Description).ToList();
			comboFormatTypes.Properties.Items.AddRange(items);
			// The area combos are still empty at this point. If this selection raises the change
			// event, LoadFormats finds no area and leaves both lists as they are. The lists fill
			// once the areas are selected below.
			comboFormatTypes.SelectedIndex = 0;

			// Users is always granted. With system permissions active, FormatManager right 1 adds
			// System, right 2 adds Groups, and ModifyAll grants all three. With permissions
			// inactive, all three are granted.
			FormatAreaFlags accessFlagsSource = FormatAreaFlags.Users;
			IPermissionController pc = GardatraMain.Container.ResolveType<IPermissionController>();
			if (pc.SysPermissionsActive)
			{
				if (pc.HasPermission(SysPermission.FormatManager, 1))
				{
					accessFlagsSource |= FormatAreaFlags.System;
				}

				if (pc.HasPermission(SysPermission.FormatManager, 2))
					accessFlagsSource |= FormatAreaFlags.Groups;

				if (pc.HasPermission(SysPermission.FormatManager, SysPermissionRight.ModifyAll))
					accessFlagsSource = FormatAreaFlags.Users | FormatAreaFlags.System | FormatAreaFlags.Groups;
			}
			else
				accessFlagsSource = FormatAreaFlags.Users | FormatAreaFlags.System | FormatAreaFlags.Groups;

			List<string> areasSource = _formatManager.GetFormatController(FormatManagerModes.ManageSourceAreas).GetFormatAreas(accessFlagsSource).ToList();
			comboSourceArea.Properties.Items.AddRange(areasSource);
			comboSourceArea.SelectedIndex = 0;

			// The target combo uses the same flags but reads its areas through the ManageDestAreas
			// controller.
			List<string> areasTarget = _formatManager.GetFormatController(FormatManagerModes.ManageDestAreas).GetFormatAreas(accessFlagsSource).ToList();
			comboTargetArea.Properties.Items.AddRange(areasTarget);
			comboTargetArea.SelectedIndex = 0;
		}

		private void AddFormat()
		{
			// Kept across the loop. After the user picks OverwriteAll, later name collisions copy
			// without asking again.
			bool overwriteAll = false;

			string srcArea = (string)comboSourceArea.SelectedItem;
			string targetArea = (string)comboTargetArea.SelectedItem;

			// Compares area names as strings. Equal areas stop the action before any file is
			// touched.
			if (srcArea == targetArea)
			{
				XtraMessageBox.Show(this, Resources.MessageSourceTargetEqual, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK);
				return;
			}

			FormatType ft = (FormatType)((ImageComboBoxItem)comboFormatTypes.SelectedItem).Value;
			
			// Handles each selected source name in turn. A missing source file is reported and
			// skipped, and the loop goes on with the next name.
			foreach (string format in listBoxSourceFormats.SelectedItems)
			{
				string fileNameSrc = _formatController.GetFormatFileName(ft, srcArea, format);
				string fileNameTarget = _formatController.GetFormatFileName(ft, targetArea, format);

				if (!File.Exists(fileNameSrc))
				{
					XtraMessageBox.Show(this, string.Format(Resources.MessageFileNotFound, fileNameSrc), GardatraMain.MessageBoxTitle, MessageBoxButtons.OK);
					continue;
				}

				// Cancel skips this name and CancelAll ends the whole action. Rename copies to the
				// new name and moves on. OverwriteAll, and any other option, falls through to the
				// normal overwrite copy below.
				if (File.Exists(fileNameTarget)&& !overwriteAll)
				{
					using (FormatCopyRenameDialog dialog = new FormatCopyRenameDialog(targetArea, format))
					{
						dialog.ShowDialog(this);
						if (dialog.CopyOption == FormatCopyRenameDialog.FormatCopyOption.Cancel)
						{
							continue;
						}
						else if (dialog.CopyOption == FormatCopyRenameDialog.FormatCopyOption.CancelAll)
						{
							return;
						}
						else if (dialog.CopyOption == FormatCopyRenameDialog.FormatCopyOption.OverwriteAll)
						{
							overwriteAll = true;
						}
						else if (dialog.CopyOption == FormatCopyRenameDialog.FormatCopyOption.Rename)
						{
							// The renamed copy also overwrites an existing file of that name. It
							// does not go through the target directory check below.
							string dstName = _formatController.GetFormatFileName(ft, targetArea, dialog.NewName);
							File.Copy(fileNameSrc, dstName, true);

							listBoxTargetFormats.Items.Add(dialog.NewName);
							continue;
						}
					}
				}


				// A missing target directory stops all remaining names. Files copied before this
				// point stay copied.
				string pathName = Path.GetDirectoryName(fileNameTarget);
				if (!Directory.Exists(pathName))
				{
					XtraMessageBox.Show(this, String.Format(Resources.MessageTargetDirectoryNotFound, Path.GetDirectoryName(fileNameTarget)), GardatraMain.MessageBoxTitle, MessageBoxButtons.OK);
					return;
				}

				File.Copy(fileNameSrc, fileNameTarget, true);

				// An overwritten file already has its name in the list, so the name is added only
				// once.
				if (!listBoxTargetFormats.Items.Contains(format))
				{
					listBoxTargetFormats.Items.Add(format);
				}
			}
		}

		/// <summary>
		/// A type change reloads both lists, because the names shown depend on the selected type.
		/// </summary>
		private void ComboFormatTypesSelectedValueChanged(object sender, EventArgs e)
		{
			LoadFormats(comboSourceArea, listBoxSourceFormats, false);
			LoadFormats(comboTargetArea, listBoxTargetFormats, true);
		}

		/// <summary>
		/// Fills a list with the template names of the current type in the area chosen in the
		/// combo. The target list reads through ManageDestAreas and the source list through ManageSourceAreas,
		/// matching how the constructor built each area list. If no area is selected, the list
		/// keeps its old content.
		/// </summary>
		private void LoadFormats(ComboBoxEdit comboBox, ListBoxControl listBox, bool targetList)
		{
			FormatType ft = (FormatType)((ImageComboBoxItem)comboFormatTypes.SelectedItem).Value;
			string area = (string) comboBox.SelectedItem;

			if (!string.IsNullOrEmpty(area))
			{
				List<string> formats = _formatManager.GetFormatController(targetList ? FormatManagerModes.ManageDestAreas : FormatManagerModes.ManageSourceAreas).GetFormatNames(ft, area).ToList();
				// The list is cleared only after the names were fetched, so an exception in the
				// fetch leaves the old content in place.
				listBox.Items.Clear();
				listBox.Items.AddRange(formats.ToArray());
			}
		}

		private void RemoveFormat()
		{
			string area = (string)comboTargetArea.SelectedItem;
			FormatType ft = (FormatType)((ImageComboBoxItem)comboFormatTypes.SelectedItem).Value;
			// Asks about each selected name in turn. Answering No moves on to the next name. The
			// first Yes deletes that file, removes it from the list and ends the method. Returning
			// there also stops the loop from going on over a selection that has just changed.
			foreach (string format in listBoxTargetFormats.SelectedItems.Cast<string>())
			{
				if (XtraMessageBox.Show(this, string.Format(Resources.QuestionDeleteFormat, format, area), GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// The path is built through the source-area controller, with the target area's
					// name.
					string fileName = _formatController.GetFormatFileName(ft, area, format);
					File.Delete(fileName);

					listBoxTargetFormats.Items.Remove(format);
					return;
				};
			}
		}
		private void OnButtonAddClick(object sender, EventArgs e)
		{
			AddFormat();
		}

		private void OnButtonOkClick(object sender, EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown modally.
			DialogResult = DialogResult.OK;
		}

		private void OnButtonRemoveClick(object sender, EventArgs e)
		{
			RemoveFormat();
		}

		/// <summary>
		/// A double click runs the same copy as the Add button, using the current selection.
		/// </summary>
		private void OnListBoxSourceFormatsDoubleClick(object sender, MouseEventArgs e)
		{
			AddFormat();
		}

		private void OnListBoxTargetFormatsKeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				RemoveFormat();
			}
		}

		private void OnSourceAreaSelectedValueChanged(object sender, EventArgs e)
		{
			LoadFormats(comboSourceArea, listBoxSourceFormats, false);
		}

		private void OnTargetAreaSelectedValueChanged(object sender, EventArgs e)
		{
			LoadFormats(comboTargetArea, listBoxTargetFormats, true);
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the designer's component container as well as the form itself.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout from resources and wires every event handler used above.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatManagementDialog));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
			this.comboSourceArea = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboTargetArea = new DevExpress.XtraEditors.ComboBoxEdit();
			this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
			this.listBoxSourceFormats = new DevExpress.XtraEditors.ListBoxControl();
			this.listBoxTargetFormats = new DevExpress.XtraEditors.ListBoxControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.buttonRemove = new DevExpress.XtraEditors.SimpleButton();
			this.comboFormatTypes = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.comboSourceArea.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTargetArea.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxSourceFormats)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxTargetFormats)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboFormatTypes.Properties)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.OnButtonOkClick);
			// 
			// comboSourceArea
			// 
			resources.ApplyResources(this.comboSourceArea, "comboSourceArea");
			this.comboSourceArea.Name = "comboSourceArea";
			this.comboSourceArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSourceArea.Properties.Buttons"))))});
			this.comboSourceArea.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.comboSourceArea.SelectedValueChanged += new System.EventHandler(this.OnSourceAreaSelectedValueChanged);
			// 
			// comboTargetArea
			// 
			resources.ApplyResources(this.comboTargetArea, "comboTargetArea");
			this.comboTargetArea.Name = "comboTargetArea";
			this.comboTargetArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboTargetArea.Properties.Buttons"))))});
			this.comboTargetArea.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.comboTargetArea.SelectedValueChanged += new System.EventHandler(this.OnTargetAreaSelectedValueChanged);
			// 
			// buttonAdd
			// 
			resources.ApplyResources(this.buttonAdd, "buttonAdd");
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Click += new System.EventHandler(this.OnButtonAddClick);
			// 
			// listBoxSourceFormats
			// 
			resources.ApplyResources(this.listBoxSourceFormats, "listBoxSourceFormats");
			this.listBoxSourceFormats.Cursor = System.Windows.Forms.Cursors.Default;
			this.listBoxSourceFormats.Name = "listBoxSourceFormats";
			this.listBoxSourceFormats.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxSourceFormats.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnListBoxSourceFormatsDoubleClick);
			// 
			// listBoxTargetFormats
			// 
			resources.ApplyResources(this.listBoxTargetFormats, "listBoxTargetFormats");
			this.listBoxTargetFormats.Cursor = System.Windows.Forms.Cursors.Default;
			this.listBoxTargetFormats.Name = "listBoxTargetFormats";
			this.listBoxTargetFormats.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxTargetFormats.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnListBoxTargetFormatsKeyUp);
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// buttonRemove
			// 
			resources.ApplyResources(this.buttonRemove, "buttonRemove");
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Click += new System.EventHandler(this.OnButtonRemoveClick);
			// 
			// comboFormatTypes
			// 
			resources.ApplyResources(this.comboFormatTypes, "comboFormatTypes");
			this.comboFormatTypes.Name = "comboFormatTypes";
			this.comboFormatTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboFormatTypes.Properties.Buttons"))))});
			this.comboFormatTypes.SelectedValueChanged += new System.EventHandler(this.ComboFormatTypesSelectedValueChanged);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.comboFormatTypes, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.buttonOK, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.groupControl1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.groupControl2, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 1, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Name = "groupControl1";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.listBoxSourceFormats, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.labelControl4, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.comboSourceArea, 0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.tableLayoutPanel3);
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Name = "groupControl2";
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.listBoxTargetFormats, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.labelControl5, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.comboTargetArea, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.buttonRemove, 0, 3);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// FormatManagementDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "FormatManagementDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			((System.ComponentModel.ISupportInitialize)(this.comboSourceArea.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTargetArea.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxSourceFormats)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxTargetFormats)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboFormatTypes.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
