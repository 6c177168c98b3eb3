using System;
using System.Collections.Generic;
using System.ComponentModel;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Database.Schema;
using ValnoRo.Help.Interfaces;
using Gardatra.CommonUI.Enums;
using DevExpress.XtraEditors;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;

namespace Gardatra.CommonUI.Dialogs
{
	/// <summary>Dialog for table selection</summary>
	/// <remarks>Documented by Dev09, 2009-02-04</remarks>
	public class DlgTableChooser : XtraForm
	{
		/// <summary>
		/// List of TableTypes to display
		/// </summary>
		/// <remarks>Documented by Dev05, 2009-02-04</remarks>
		private readonly List<TableType> _tableTypesToShow;

		/// <summary>
		/// TableChooser mode
		/// </summary>
		private readonly TableChooserMode _mode;

		/// <summary>
		/// QueryManager
		/// </summary>
		private readonly IQueryManager _queryManager;

		private IContainer components;
		private SimpleButton buttonOk;
		private SimpleButton buttonCancel;
		private LabelControl labelControlTable;
		private ListBoxControl listBoxTable;

		/// <summary>Tables id selected by user</summary>
		/// <value>int</value>
		/// <remarks>Documented by Dev05, 2008-09-10</remarks>
		public int SelectedTableId { get; private set; }

		/// <summary>
		/// Standard constructor
		/// </summary>
		/// <remarks>Documented by Dev05, 2008-09-10</remarks>
		public DlgTableChooser(TableChooserMode mode, List<TableType> tableTypesToShow)
		{
			// A null or empty list is rejected with ArgumentNullException.
			if (tableTypesToShow == null || !tableTypesToShow.Any())
				throw new ArgumentNullException();

			_tableTypesToShow = tableTypesToShow;
			// sort
			_tableTypesToShow.Sort();
			_mode = mode;
			var queryInfo = GardatraMain.Container.ResolveType<IQueryInfo>();
			_queryManager = queryInfo.QueryManager;
			InitializeComponent();
		}

		#region Help

		/// <summary>
		/// Call the help
		/// </summary>
		/// <remarks>Documented by Dev05, 2008-09-10</remarks>
		private void CallHelp()
		{
			var gardatraHelpManager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();

			// Fixed topic, independent of the form name and the mode.
			gardatraHelpManager?.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, "AdditionalSelect");
		}

		#endregion

		#region Event

		/// <summary>
		/// Returns a TableId when selection is terminated via OK
		/// </summary>
		private void OnButtonOkClick(object sender, EventArgs e)
		{
			// If SelectedValue is not an int, the previous SelectedTableId is kept.
			if (listBoxTable.SelectedValue is int)
				SelectedTableId = (int) listBoxTable.SelectedValue;

			// buttonOk has no designer DialogResult. With nothing or a separator (id 0 or -1)
			// selected, the dialog stays open.
			if (SelectedTableId > 0)
				DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Alle einzublendenen Datentabellen werden nach TableType eingeteilt und in die Listbox geladen
		/// </summary>
		/// <remarks>Documented by Dev05, 2009-02-24</remarks>
		private void OnDlgTableChooserLoad(object sender, EventArgs e)
		{
			// alle Tabellen im System
			IDatabaseSchema databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
			List<TableInfo> allTables = databaseSchema.GetTables();
			// Case-insensitive by display name, so tables within each type group appear
			// alphabetically.
			allTables.Sort((x, y) => string.Compare(x.DisplayName, y.DisplayName, StringComparison.InvariantCultureIgnoreCase));
			var tableListBoxItems = new List<TableListBoxItem>();
			bool addBlankLine = false;

			// allow each TableType only once
			foreach (var tableType in _tableTypesToShow.Distinct())
			{
				// add blank line after each TableType
				if (addBlankLine)
				{
					tableListBoxItems.Add(new TableListBoxItem("----------------------------------------", 0));
				}
				addBlankLine = false;

				// process all tables
				foreach (var tableInfo in allTables)
				{
					// don't add tables for which no query can be executed
					if (_mode == TableChooserMode.Query && !_queryManager.CanExecuteQuery(tableInfo))
					{
						continue;
					}

					var parentOwnerName = string.Empty;

					// if table has current TableType then add it
					if (tableInfo.GetTableType == tableType)
					{
						// the name of a replicator parent table is not shown
						TableInfo parent = databaseSchema.GetParentTables(tableInfo).FirstOrDefault();
						// Only the first parent is shown, as "Table [Parent]". It is omitted when
						// the parent is a replicator table or its display name is blank.
						if (parent != null && parent.GetTableType != TableType.ReplicatorTable)
						{
							parentOwnerName = parent.DisplayName;
						}

						tableListBoxItems.Add(new TableListBoxItem(string.IsNullOrWhiteSpace(parentOwnerName) ? tableInfo.DisplayName : tableInfo.DisplayName + " [" + parentOwnerName + "]", tableInfo.ID));
						addBlankLine = true;
					}
				}
			}

			// These strings must match the TableListBoxItem property names.
			listBoxTable.DisplayMember = "UserLevelName";
			listBoxTable.ValueMember = "TableId";
			listBoxTable.DataSource = tableListBoxItems;
		}

		#endregion

		#region Events help

		/// <summary>
		/// OnHelpButtonClicked
		/// </summary>
		private void OnHelpButtonClicked(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
			CallHelp();
		}

		/// <summary>
		/// OnHelpRequested
		/// </summary>
		private void OnHelpRequested(object sender, HelpEventArgs helpEvent)
		{
			CallHelp();
		}

		#endregion

		/// <summary>
		/// In case the listbox is clicked the selected TableId has to be returned in property SelectedTableId as well
		/// </summary>
		private void OnListBoxTableDoubleClick(object sender, EventArgs e)
		{
			if (listBoxTable.SelectedValue is int)
				SelectedTableId = (int) listBoxTable.SelectedValue;

			if (SelectedTableId > 0)
				DialogResult = DialogResult.OK;
		}

		/// <summary>If the click hits no item of the listbox, the selection and the selected TableId are reset</summary>
		private void OnListBoxTableMouseClick(object sender, MouseEventArgs e)
		{
			// A click below the last item clears the selection and sets the id to -1, so OK will
			// not close the dialog.
			if (listBoxTable.IndexFromPoint(e.Location) < 0)
			{
				listBoxTable.SelectedIndex = -1;
				SelectedTableId = -1;
			}
		}

		/// <summary>Takes over the selected TableId; separator lines cannot be selected</summary>
		private void OnListBoxTableSelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBoxTable.SelectedIndex == -1)
			{
				SelectedTableId = -1;
				return;
			}

			// Separator lines carry id 0.
			int groupLineId = 0;

			if (listBoxTable.SelectedValue is int)
			{
				groupLineId = (int) listBoxTable.SelectedValue;
			}

			if (groupLineId > 0)
			{
				SelectedTableId = groupLineId;
			}
			else
			{
				// Deselects a separator. This re-enters the handler, which then takes the -1
				// branch.
				listBoxTable.SelectedIndex = -1;
				SelectedTableId = -1;
			}
		}

		#region Designer

		/// <summary>
		/// Releases the used resources
		/// </summary>
		/// <param name="disposing">true to release managed resources</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls of the dialog
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(DlgTableChooser));
			buttonOk = new SimpleButton();
			buttonCancel = new SimpleButton();
			labelControlTable = new LabelControl();
			listBoxTable = new ListBoxControl();
			((ISupportInitialize)listBoxTable).BeginInit();
			SuspendLayout();
			// 
			// buttonOk
			// 
			resources.ApplyResources(buttonOk, "buttonOk");
			buttonOk.Name = "buttonOk";
			buttonOk.Click += OnButtonOkClick;
			// 
			// buttonCancel
			// 
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			// 
			// labelControlTable
			// 
			resources.ApplyResources(labelControlTable, "labelControlTable");
			labelControlTable.Name = "labelControlTable";
			// 
			// listBoxTable
			// 
			resources.ApplyResources(listBoxTable, "listBoxTable");
			listBoxTable.Cursor = Cursors.Default;
			listBoxTable.Name = "listBoxTable";
			listBoxTable.ShowFocusRect = false;
			listBoxTable.SelectedIndexChanged += OnListBoxTableSelectedIndexChanged;
			listBoxTable.DoubleClick += OnListBoxTableDoubleClick;
			listBoxTable.MouseClick += OnListBoxTableMouseClick;
			// 
			// DlgTableChooser
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = buttonCancel;
			Controls.Add(listBoxTable);
			Controls.Add(labelControlTable);
			Controls.Add(buttonCancel);
			Controls.Add(buttonOk);
			HelpButton = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DlgTableChooser";
			ShowIcon = false;
			HelpButtonClicked += OnHelpButtonClicked;
			Load += OnDlgTableChooserLoad;
			HelpRequested += OnHelpRequested;
			((ISupportInitialize)listBoxTable).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		/// <summary>
		/// One row of the table list. TableId 0 marks a separator line.
		/// </summary>
		private class TableListBoxItem
		{
			public int TableId { get; }

			public string UserLevelName { get; }

			public TableListBoxItem(string userLevelName, int tableId)
			{
				UserLevelName = userLevelName;
				TableId = tableId;
			}
		}
	}
}
