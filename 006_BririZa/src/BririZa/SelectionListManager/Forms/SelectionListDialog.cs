/*
 * Shows one selection list as a two-column grid (long and short text) so the user can pick one or
 * several entries, and lets permitted users add, edit or delete entries through a selection list
 * manager resolved from the application container. When the form loads it reads the user's saved
 * grid layout, sets the title from the list type, opens a view record and fills the grid. Long
 * texts carry placeholders in angle brackets, which ConvertFields turns to display form for
 * showing and back to stored form before every write, delete or returned selection. On closing,
 * the grid's filter, column order, widths and sort are saved per user as one delimited string
 * built by LastSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Windows.Forms;
using BririZa.Properties;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.SelectionListManager.BusinessObjects;
using ValnoRo.Settings.Interfaces;
using DevExpress.Xpo;
using ValnoRo.Utilities;
using ValnoRo.Help.Interfaces;
using ValnoRo.SelectionListManager.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FieldInfo = ValnoRo.Database.Schema.FieldInfo;

namespace BririZa.SelectionListManager.Forms
{
	/// <summary>
	/// Modal picker. The caller sets TableName, FieldName and SelectionListName before showing it
	/// and reads CurrentSelection afterwards when the result is OK.
	/// </summary>
	public class SelectionListDialog : XtraForm
	{
		#region private fields

		/// <summary>
		/// Grid data source, rebuilt by each LoadList; a focused data-source row index from the
		/// grid is used directly as an index into this list.
		/// </summary>
		private IList<SelectionListEntry> _selectionListEntries;

		private string _fieldName;

		private string _currentSelection;
		private string _selectionListName;
		private string _tableName;
		/// <summary>
		/// Opened on load, passed to the manager when entries are fetched, and disposed when the
		/// form has closed.
		/// </summary>
		private ICurrentViewData _curViewData;

		private ISelectionListManager _selMan = null;
		/// <summary>
		/// When true, entries whose long text holds a "&lt;text,token&gt;" placeholder are hidden
		/// instead of being converted for display.
		/// </summary>
		private bool _dontShowSelListEntryWithFieldValues = false;

		private LastSettings _lastSettings; // not null

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraGrid.GridControl gridSelList;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraEditors.SimpleButton btnNew;
		private DevExpress.XtraEditors.SimpleButton btnEdit;
		private DevExpress.XtraEditors.SimpleButton btnDelete;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraGrid.Columns.GridColumn gridColLongText;
		private DevExpress.XtraGrid.Columns.GridColumn gridColShortText;
		#endregion

		#region public members/properties
		public string CurrentSelection
		{
			get
			{
				return _currentSelection;
			}
			set
			{
				_currentSelection = value;
			}
		}

		public string FieldName
		{
			get
			{
				return _fieldName;
			}
			set
			{
				_fieldName = value;
			}
		}

		public bool DontShowSelListEntryWithFieldValues
		{
			get
			{
				return _dontShowSelListEntryWithFieldValues;
			}
			set
			{
				_dontShowSelListEntryWithFieldValues = value;
			}
		}

		public IList<SelectionListEntry> SelectionListEntries
		{
			set
			{
				_selectionListEntries = value;
			}
		}

		public string SelectionListName
		{
			get { return _selectionListName; }
			set { _selectionListName = value; }
		}

		public string TableName
		{
			get { return _tableName; }
			set { _tableName = value; }
		}

		/// <summary>
		/// Turns on grid multi-selection at load and makes OK join all selected rows rather than
		/// take the focused one.
		/// </summary>
		public bool AllowMultiSelect { get; set; }
		#endregion

		#region constructor
		public SelectionListDialog()
		{
			InitializeComponent();

			// Returning here keeps the designer from needing the container; _lastSettings then
			// stays null.
			if (DesignMode)
			{
				return;
			}

			_selMan = GardatraMain.Container.ResolveType<ISelectionListManager>();

			FormPositionHelper.RestorePostionFromRegistry(this, true, true, FormStartPosition.Manual);

			_lastSettings = new LastSettings();
		}
		#endregion

		#region helper functions

		/// <summary>
		/// Rewrites each "&lt;name&gt;" in the template: the name is looked up with GetFieldByName
		/// in the ADDRESSES table, and a match becomes "&lt;DisplayName&gt;" when logical2Userlevel
		/// is true, else "&lt;,LogicalName&gt;". A name the schema doesn't resolve is appended
		/// without its angle brackets. E.g. "Dear &lt;X&gt;!" with X resolving to display name
		/// "Name" gives "Dear &lt;Name&gt;!" in display mode.
		/// </summary>
		private string ConvertFields(string filenameTemplate, bool logical2Userlevel)
		{
			int iIndex = filenameTemplate.IndexOf('<');
			int iIndexEnd = filenameTemplate.IndexOf('>');
			// Templates with no '<', or with '<' but no '>', are returned unchanged without
			// touching the schema.
			if (iIndex < 0 || (iIndex >= 0 && iIndexEnd < 0))
			{
				return filenameTemplate;
			}

			string convertedFilenameTemplate = "";
			if (iIndex >= 0)
			{
				var dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
				TableInfo addressTable = dbSchema.GetTableByName("ADDRESSES");

				// Each pass copies the text before '<', drops that '<', then consumes the name up
				// to the next '>'.
				while ((iIndex = filenameTemplate.IndexOf('<')) >= 0)
				{
					if (iIndex > 0)
					{
						convertedFilenameTemplate += filenameTemplate.Substring(0, iIndex);
					}

					if (iIndex >= 0)
					{
						filenameTemplate = filenameTemplate.Substring(iIndex + 1);
					}

					int iIndexOfEnd = filenameTemplate.IndexOf('>');
					if (iIndexOfEnd > 0)
					{
						string templatePart = filenameTemplate.Substring(0, iIndexOfEnd);

						filenameTemplate = filenameTemplate.Substring(iIndexOfEnd + 1);

						FieldInfo fieldInfo = dbSchema.GetFieldByName(addressTable, templatePart);
						if (fieldInfo != null)
						{
							convertedFilenameTemplate += string.Format("<{0}>", logical2Userlevel ? fieldInfo.DisplayName : "," + fieldInfo.LogicalName);
						}
						else
						{
							convertedFilenameTemplate += templatePart;
						}
					}
				}
			}
			// Text after the last placeholder is appended unchanged.
			if (!string.IsNullOrEmpty(filenameTemplate))
			{
				convertedFilenameTemplate += filenameTemplate;
			}
			return convertedFilenameTemplate;
		}

		private void HelpManager()
		{
			// Opens the help topic for selection lists in the help file named after this assembly.
			GardatraMain.Container.ResolveType<IGardatraHelpManager>().CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, "Auswahllisten");
		}

		/// <summary>
		/// Fetches the entries, filters or converts them, binds the grid and reapplies the saved
		/// layout; it is also rerun after every new, edit or delete so the grid reflects the stored
		/// list.
		/// </summary>
		private void LoadList()
		{
			try
			{
				var dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
				TableInfo addressTable = dbSchema.GetTableByName(_tableName);
				FieldInfo fieldInfo = dbSchema.GetFieldByLogicalName(addressTable, _fieldName);

				List<SelectionListEntry> list = new List<SelectionListEntry>();

				IEnumerable<SelectionListEntry> entries = _selMan.GetSelectionListEntries(_selectionListName, _curViewData, addressTable.ID, fieldInfo.ID, true);

				foreach (SelectionListEntry entry in entries)
				{
					if (_dontShowSelListEntryWithFieldValues)
					{
						// Matches placeholders of the stored "<...,token>" shape, where the token
						// holds only letters, digits, braces, hyphens or '|'.
						if (Regex.Matches(entry.LongText, "<[^<]*,[A-Z|a-z|0-9|\\{|\\}|\\-]+>").Count == 0)
						{
							list.Add(entry);
						}
					}
					else
					{
						// Converted in place to display form, so every later write or returned
						// selection must convert back with logical2Userlevel false.
						entry.LongText = ConvertFields(entry.LongText, true);
						list.Add(entry);
					}
				}

				_selectionListEntries = list; // von der Datenbank geladene Daten; wichtig für Edit und Delete

				gridSelList.DataSource = _selectionListEntries;


				// last settings
				gridView.SortInfo.Clear();

				int i = 0;
				int j = 1;

				// gridView.Columns keeps the order LongText (0), ShortText (1). ColumnWidth1
				// belongs to the leftmost saved column: by default LongText gets it, but if
				// ShortText was leftmost the two swap, so i = 1 points width 1 at ShortText.
				if (string.Compare(_lastSettings.ColumnFieldName, gridColShortText.FieldName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					gridColShortText.VisibleIndex = 0;
					gridColLongText.VisibleIndex = 1;

					i = 1;
					j = 0;
				}

				// Defaults are -1, so widths are applied only when a layout was saved.
				if (_lastSettings.ColumnWidth1 > 0)
				{
					gridView.Columns[i].Width = _lastSettings.ColumnWidth1;
					gridView.Columns[j].Width = _lastSettings.ColumnWidth2;
				}

				// Any sort name other than ShortText, including the empty default, sorts by
				// LongText ascending.
				GridColumnSortInfo info = new GridColumnSortInfo(string.Compare(_lastSettings.SortColumnFieldName, gridColShortText.FieldName) == 0 ? gridColShortText : gridColLongText,
					_lastSettings.SortDescending ? DevExpress.Data.ColumnSortOrder.Descending : DevExpress.Data.ColumnSortOrder.Ascending);
				gridView.SortInfo.Add(info);

				// Only fills an empty find box, so a search typed by the user survives the reload
				// after edits.
				if (string.IsNullOrEmpty(gridView.FindFilterText))
				{
					gridView.FindFilterText = _lastSettings.FindFilterText;
				}
			}
			catch (Exception e)
			{
				GardatraMain.Logger.Error("Error in LoadList", e);
				throw;
			}
		}

		private void OnSelectionListDialogFormClosed(object sender, FormClosedEventArgs e)
		{
			if (_curViewData != null)
			{
				_curViewData.Dispose();
			}
		}

		/// <summary>
		/// Records the leftmost column and its width first: if LongText (Columns[0]) is shown
		/// second, iCol1 becomes 1, which matches the i/j swap in LoadList. With no sort, LongText
		/// ascending is saved.
		/// </summary>
		private void OnSelectionListDialogFormClosing(object sender, FormClosingEventArgs e)
		{
			string sortFieldName = gridColLongText.FieldName;
			bool sortDescending = false;
			if (gridView.SortInfo.Count > 0)
			{
				sortFieldName = (gridView.SortInfo[0].Column == gridColShortText) ? gridColShortText.FieldName : gridColLongText.FieldName;
				sortDescending = gridView.SortInfo[0].Column.SortOrder == DevExpress.Data.ColumnSortOrder.Descending;
			}

			int iCol1 = 0;
			int iCol2 = 1;
			if (gridView.Columns[0].VisibleIndex == 1)
			{
				iCol1 = 1;
				iCol2 = 0;
			}

			LastSettings settings = new LastSettings(gridView.FindFilterText, gridView.Columns[iCol1].FieldName, gridView.Columns[iCol1].Width, gridView.Columns[iCol2].Width,
				sortFieldName, sortDescending);
			SaveSettings(settings);
		}

		private void OnSelectionListDialogHelpButtonClicked(object sender, CancelEventArgs e)
		{
			HelpManager();
			// Cancelling suppresses the form's default context-help mode after opening help.
			e.Cancel = true;
		}

		private void OnSelectionListDialogHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			HelpManager();
		}

		/// <summary>
		/// Order matters: the saved layout must be loaded and _curViewData opened before LoadList
		/// uses them.
		/// </summary>
		private void OnSelectionListDialogLoad(object sender, EventArgs e)
		{
			try
			{
				// The designer title is used as a format string whose {0} receives the list
				// display name.
				string originalText = Text;

				LastSettings settings = LoadLastSettings();
				if (settings != null)
				{
					_lastSettings = settings;
				}

				var dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
				TableInfo table = dbSchema.GetTableByName(_tableName);
				FieldInfo field = dbSchema.GetFieldByLogicalName(table, _fieldName);
				if (_selMan.GetSelectionListType(field.ID) == SelectionListType.DependencyUserList)
				{
					FieldInfo dependencyField = _selMan.GetDependencyField(field);
					if (dependencyField != null)
					{
						string selectionListDisplayName = string.Format("Vom Feld '{0}' abhängige Liste", dependencyField.DisplayName);
						Text = selectionListDisplayName;
					}
					else
					{
						Text = string.Format(originalText, "");
					}
				}
				else
				{
					string selectionListDisplayName = _selMan.GetSelectionListDisplayName(_selectionListName);

					Text = string.Format(originalText, selectionListDisplayName);
				}
				IDatabaseViewModel databaseViewModel = GardatraMain.Container.ResolveType<IDatabaseViewModel>();
				_curViewData = databaseViewModel.GetViewRecord(TableInfo.Addresses, false);

				LoadList();

				var permissionController = GardatraMain.Container.ResolveType<IPermissionController>();
				// Permission level 1 on the selection list manager enables the New, Edit and
				// Delete buttons together.
				bool bEnableEditingButtons = permissionController.HasPermission(SysPermission.SelectionListManager, 1);

				btnEdit.Enabled = bEnableEditingButtons;
				btnNew.Enabled = bEnableEditingButtons;
				btnDelete.Enabled = bEnableEditingButtons;

				gridView.OptionsSelection.MultiSelect = AllowMultiSelect;
			}
			catch (Exception ex)
			{
				GardatraMain.Logger.Error("Error in SelectionListDialog_Load", ex);
				throw;
			}
		}

		/// <summary>
		/// Returns null when nothing is stored or the stored string can't be parsed, so the
		/// constructor's defaults stay in use.
		/// </summary>
		private LastSettings LoadLastSettings()
		{
			var settingsInTable = GardatraMain.Container.ResolveType<ISettingsInTable>();
			// One settings key per user short name, shared by every list shown with this dialog.
			string keyPath = "AwlF8DialogSettings_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;
			string readValueString = string.Empty;
			if (settingsInTable.ReadValueApSettings(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, SettingsScope.Database, keyPath, ref readValueString))
			{
				try
				{
					return new LastSettings(readValueString);
				}
				catch (Exception) { }
			}

			return null;
		}

		private void SaveSettings(LastSettings settings)
		{
			var settingsInTable = GardatraMain.Container.ResolveType<ISettingsInTable>();
			string keyPath = "AwlF8DialogSettings_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;

			settingsInTable.WriteValueApSettings(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, SettingsScope.Database, keyPath, settings.GetSettingsString());
		}

		private void OnBtnCancelClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Deletes by short text plus the long text converted back to stored form, then reloads.
		/// </summary>
		private void OnBtnDeleteClick(object sender, EventArgs e)
		{
			int focus = gridView.GetFocusedDataSourceRowIndex();
			if (focus < 0)
			{
				return;
			}
			DialogResult result = XtraMessageBox.Show(Resources.RES_AskDeleteSelListItem, Resources.MSG_BOX_CAP, MessageBoxButtons.YesNo);
			if (result == DialogResult.Yes)
			{
				string shortText = _selectionListEntries[focus].ShortText;
				string longText = _selectionListEntries[focus].LongText;
				longText = ConvertFields(longText, false);
				_selMan.DeleteSelectionListEntry(_selectionListName, shortText, longText);
				LoadList();
			}
		}

		private void OnBtnEditClick(object sender, EventArgs e)
		{
			int focus = gridView.GetFocusedDataSourceRowIndex();
			if (focus < 0)
			{
				return;
			}
			SelectionListItemDialog dialog = new SelectionListItemDialog();
			dialog.EditMode = true;
			dialog.ShortText = _selectionListEntries[focus].ShortText;
			dialog.LongText = _selectionListEntries[focus].LongText;
			dialog.SelectionListName = _selectionListName;
			dialog.TableName = _tableName;
			dialog.FieldName = _fieldName;
			// The short text from before editing identifies the entry to change, since the dialog
			// may alter it.
			string originalShortText = _selectionListEntries[focus].ShortText;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				string convertedLongText = ConvertFields(dialog.LongText, false);
				_selMan.ChangeSelectionListEntry(_selectionListName, originalShortText, dialog.ShortText, convertedLongText);
			}
			// Reloads whether or not the edit was confirmed.
			LoadList();
		}

		private void OnBtnHelpClick(object sender, EventArgs e)
		{
			HelpManager();
		}

		private void OnBtnNewClick(object sender, EventArgs e)
		{
			SelectionListItemDialog dialog = new SelectionListItemDialog();
			dialog.EditMode = false;
			dialog.ShortText = "";
			dialog.LongText = "";
			dialog.SelectionListName = _selectionListName;
			dialog.TableName = _tableName;
			dialog.FieldName = _fieldName;

			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				string convertedLongText = ConvertFields(dialog.LongText, false);
				_selMan.AddSelectionListEntry(_selectionListName, dialog.ShortText, convertedLongText);
			}

			LoadList();
		}

		/// <summary>
		/// Runs before the OK button's DialogResult closes the form.
		/// </summary>
		private void OnBtnOkClick(object sender, EventArgs e)
		{
			if (AllowMultiSelect)
			{
				foreach (int index in gridView.GetSelectedRows())
				{
					string longText = ConvertFields(GetSelectedEntryLongText(index), false);
					if (!String.IsNullOrWhiteSpace(longText))
					{
						// In multi-select mode rows are appended to any existing selection: with
						// "A" already set and rows B and C chosen the text grows to "A; B; C; ",
						// then the trim yields "A; B; C".
						if (!string.IsNullOrEmpty(_currentSelection) && !_currentSelection.EndsWith("; "))
						{
							_currentSelection += "; ";
						}
						_currentSelection = _currentSelection + longText + "; ";
					}
				}

				// Trims every trailing ';' and ' ' character, not just the last separator.
				_currentSelection = _currentSelection?.TrimEnd("; ".ToCharArray());
			}
			else
			{
				int focus = gridView.GetFocusedDataSourceRowIndex();
				if (focus < 0)
				{
					// With nothing focused, resetting the result keeps the dialog open instead of
					// closing with OK.
					DialogResult = DialogResult.None;
					return;
				}

				_currentSelection = ConvertFields(_selectionListEntries[focus].LongText, false);
			}
		}

		/// <summary>
		/// Takes a grid row handle, as returned by GetSelectedRows; blank or missing texts are
		/// skipped by the caller.
		/// </summary>
		private string GetSelectedEntryLongText(int index)
		{
			return (gridView.GetRow(index) as SelectionListEntry)?.LongText;
		}

		/// <summary>
		/// Double-clicking a row accepts it directly, returning its long text in stored form.
		/// </summary>
		private void OnGridViewDoubleClick(object sender, EventArgs e)
		{
			int focus = gridView.GetFocusedDataSourceRowIndex();
			if (focus < 0)
			{
				DialogResult = DialogResult.None;
				return;
			}
			_currentSelection = ConvertFields(_selectionListEntries[focus].LongText, false);
			DialogResult = DialogResult.OK;
			Close();
		}
		#endregion

		#region designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionListDialog));
			this.gridSelList = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColLongText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColShortText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnNew = new DevExpress.XtraEditors.SimpleButton();
			this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
			this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.gridSelList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// gridSelList
			// 
			resources.ApplyResources(this.gridSelList, "gridSelList");
			this.gridSelList.MainView = this.gridView;
			this.gridSelList.Name = "gridSelList";
			this.gridSelList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColLongText,
			this.gridColShortText});
			this.gridView.GridControl = this.gridSelList;
			this.gridView.Name = "gridView";
			this.gridView.OptionsFind.AlwaysVisible = true;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsView.ShowAutoFilterRow = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			this.gridView.DoubleClick += new System.EventHandler(this.OnGridViewDoubleClick);
			// 
			// gridColLongText
			// 
			resources.ApplyResources(this.gridColLongText, "gridColLongText");
			this.gridColLongText.FieldName = "LongText";
			this.gridColLongText.Name = "gridColLongText";
			this.gridColLongText.OptionsColumn.AllowEdit = false;
			this.gridColLongText.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColShortText
			// 
			resources.ApplyResources(this.gridColShortText, "gridColShortText");
			this.gridColShortText.FieldName = "ShortText";
			this.gridColShortText.Name = "gridColShortText";
			this.gridColShortText.OptionsColumn.AllowEdit = false;
			this.gridColShortText.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// btnNew
			// 
			resources.ApplyResources(this.btnNew, "btnNew");
			this.btnNew.Name = "btnNew";
			this.btnNew.Click += new System.EventHandler(this.OnBtnNewClick);
			// 
			// btnEdit
			// 
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Click += new System.EventHandler(this.OnBtnEditClick);
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Click += new System.EventHandler(this.OnBtnDeleteClick);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.OnBtnCancelClick);
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.OnBtnOkClick);
			// 
			// SelectionListDialog
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.gridSelList);
			this.HelpButton = true;
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectionListDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnSelectionListDialogHelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnSelectionListDialogFormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnSelectionListDialogFormClosed);
			this.Load += new System.EventHandler(this.OnSelectionListDialogLoad);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnSelectionListDialogHelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.gridSelList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// Grid layout remembered between sessions: filter text, leftmost column, two widths and sort
	/// column and direction.
	/// </summary>
	internal class LastSettings
	{
		internal string FindFilterText;
		internal string ColumnFieldName;
		internal int ColumnWidth1;
		internal int ColumnWidth2;
		internal string SortColumnFieldName;
		internal bool SortDescending;

		private const string SEPARATOR = "|";
		/// <summary>
		/// Replaces '|' inside the filter text so user input can't add fields; only FindFilterText
		/// is escaped.
		/// </summary>
		private const string SEPARATOR_SURROGATE = "*#*#*#";

		/// <summary>
		/// Widths of -1 mean nothing was saved.
		/// </summary>
		internal LastSettings()
		{
			FindFilterText = string.Empty;
			ColumnFieldName = string.Empty;
			ColumnWidth1 = -1;
			ColumnWidth2 = -1;
			SortColumnFieldName = String.Empty;
			SortDescending = false;
		}

		internal LastSettings(string findFilterText, string columnFieldName, int columnWidth1, int columnWidth2, string sortColumnFieldName, bool sortDescending)
		{
			FindFilterText = findFilterText;
			ColumnFieldName = columnFieldName;
			ColumnWidth1 = columnWidth1;
			ColumnWidth2 = columnWidth2;
			SortColumnFieldName = sortColumnFieldName;
			SortDescending = sortDescending;
		}

		/// <summary>
		/// Parses the GetSettingsString format; a wrong field count throws ArgumentException and a
		/// bad width throws from int.Parse, both swallowed by LoadLastSettings.
		/// </summary>
		internal LastSettings(string stringValue)
		{
			string[] splittedValues = stringValue.Split(new[] { SEPARATOR }, StringSplitOptions.None);

			if (splittedValues.Length != 6)
			{
				throw new ArgumentException("Invalid numbner of parameters");
			}

			FindFilterText = splittedValues[0].Replace(SEPARATOR_SURROGATE, "|");
			ColumnFieldName = splittedValues[1];
			ColumnWidth1 = int.Parse(splittedValues[2]);
			ColumnWidth2 = int.Parse(splittedValues[3]);
			SortColumnFieldName = splittedValues[4];
			// Anything but "TRUE" in any case reads as ascending.
			SortDescending = string.Compare(splittedValues[5], "TRUE", StringComparison.OrdinalIgnoreCase) == 0;
		}

		/// <summary>
		/// E.g. filter "a|b", ShortText leftmost at widths 120 and 300, sorted by LongText
		/// descending gives "a*#*#*#b|ShortText|120|300|LongText|TRUE".
		/// </summary>
		internal string GetSettingsString()
		{
			return $"{FindFilterText.Replace(SEPARATOR, SEPARATOR_SURROGATE)}{SEPARATOR}{ColumnFieldName}{SEPARATOR}{ColumnWidth1}{SEPARATOR}{ColumnWidth2}{SEPARATOR}{SortColumnFieldName}{SEPARATOR}{(SortDescending ? "TRUE" : "FALSE")}";
		}
	}
}
