/*
 * Shows the controller's history of address records in a read-only grid, one row per entry, and
 * lets the user open, remove or clear entries. On load the dialog restores its position, size and
 * grid column layout from the user settings node. It then builds HistoryListItem rows from the
 * controller into a list the grid is bound to, and closing writes those settings back. Each remove
 * rebuilds the list through FillGrid, which also enables the action buttons only when entries
 * exist. Opening a record goes through the service manager's direct database read on the address
 * table, and rows whose blocking field is set are drawn struck through.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Gardatra.APUtil;
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.HistoryList;
using ValnoRo.Settings.Interfaces;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DataScope = ValnoRo.Settings.Interfaces.DataScope;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Schema;
using ValnoRo.Database.Data;

namespace BririZa.HistoryList
{
	#region HistoryListItem

	/// <summary>
	/// Flat row shape bound to the grid; its property names must match the column FieldName values
	/// set in InitializeComponent and the format condition expression.
	/// </summary>
	class HistoryListItem
	{
		public int Id { get; set; }
		
		/// <summary>
		/// One-based position in the controller's list; the grid sorts ascending on it, so rows
		/// keep the controller's order.
		/// </summary>
		public int LogPos { get; set; }
		
		public string Company { get; set; }
		
		public string Name { get; set; }
		
		public string FirstName { get; set; }
		
		public string Zip { get; set; }
		
		public string City { get; set; }
		
		public string Phone { get; set; }

		/// <summary>
		/// Drives the strikeout format condition; stays false when no blocking field name is known
		/// for the address table.
		/// </summary>
		public bool BlockedInactive { get; set; }
	}

	#endregion

	public class DlgHistoryList : XtraForm
	{
		#region Constants

		/// <summary>
		/// Win32 message and parameter values checked in WndProc to route activation and context
		/// help.
		/// </summary>
		const int WM_ACTIVATE = 0x0006;
		const int WM_HELP = 0x0053;
		const int WM_SYSCOMMAND = 0x0112;
		const int SC_CONTEXTHELP = 0xF180;
		const int WA_INACTIVE = 0;

		/// <summary>
		/// Help context id passed to StandardWinHelp.
		/// </summary>
		const int IDH_CC_MOSTRECENTADDRESSES = 18790;

		#endregion

		readonly List<HistoryListItem> _viewList;
		readonly IHistoryListController _historyListController;
		/// <summary>
		/// Logical name of the address table's blocking-inactive field; empty when the schema
		/// reports no such field, null if the schema could not be resolved.
		/// </summary>
		private readonly string _blockingFieldName;

		#region Designer generated code

		private System.ComponentModel.IContainer components;
		#endregion

		#region Init

		public DlgHistoryList()
		{
			InitializeComponent();

			// Created once and kept: the grid stays bound to this instance, so FillGrid clears and
			// refills it rather than replacing it.
			_viewList = new List<HistoryListItem>();
			
			_historyListController = GardatraMain.Container.ResolveType<IHistoryListController>();

			IDatabaseSchema schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
			if (schema != null)
			{
				// Looks up which address field marks a record as blocked or inactive, so FillGrid
				// can read it for each address.
				FieldInfo fdInfo = schema.GetBlockingInfo(schema.GetTableByName(",ADDRESSES"), FieldMemberShipExt.BlockingInactiveRecord);
				_blockingFieldName = fdInfo == null ? string.Empty : fdInfo.LogicalName;
			}

			// Whole rows whose BlockedInactive value is true get the current row font with
			// strikeout added.
			var cond = new StyleFormatCondition(FormatConditionEnum.Expression);
			cond.Appearance.Options.UseFont = true;
			cond.Appearance.Font = new Font(gridView1.Appearance.Row.Font, FontStyle.Strikeout);
			cond.Expression = "BlockedInactive=1";
			cond.ApplyToRow = true;

			const string tag = "INACTIVESTYLECONDITIONTAG";
			cond.Tag =   tag;
			gridView1.FormatConditions.Add(cond);

			// Bound while still empty; FillGrid adds the rows and then calls RefreshDataSource.
			gridHistory.DataSource = _viewList;
		}

		#endregion
		
		#region Fill grid

		/// <summary>
		/// Rebuilds the bound list from the controller. An exception while reading is logged and
		/// leaves the rows added so far; the refresh and button states still run. Example: three
		/// entries give LogPos 1, 2 and 3, with the first entry at the top.
		/// </summary>
		private void FillGrid()
		{
			try
			{
				_viewList.Clear();
				var ai = _historyListController.GetAll();
				for (int index = 0; index < _historyListController.Count(); index++)
				{
					var address = ai[index];
					// BlockedInactive reads the field only when a name is known, so GetMemberValue
					// is never called with an empty field name.
					var item = new HistoryListItem()
					           	{
					           		LogPos = index + 1,
					           		Id = address.ID,
					           		Company = address.GetMemberValue<string>("COMPANY1"),
					           		Name = address.GetMemberValue<string>("LASTNAME0"),
					           		FirstName = address.GetMemberValue<string>("FIRSTNAME0"),
					           		Zip = address.GetMemberValue<string>("ZIP0"),
					           		City = address.GetMemberValue<string>("CITY0"),
					           		Phone = address.GetMemberValue<string>("PHONE0"),
									BlockedInactive = !string.IsNullOrEmpty(_blockingFieldName) && address.GetMemberValue<bool>(_blockingFieldName)
					           	};

					_viewList.Add(item);
				}
			}
			catch (Exception exception)
			{
				GardatraMain.Logger.Error("Error in fill history grid: ", exception);
			}

			gridHistory.RefreshDataSource();
			// Buttons follow the controller's count, not the list, so with zero entries all four
			// are disabled and only Close stays usable.
			var rows = _historyListController.Count();
			btnGoto.Enabled = rows > 0;
			btnRemove.Enabled = rows > 0;
			btnRemoveAll.Enabled = rows > 0;
			btnQueryAll.Enabled = rows > 0;
		}

		#endregion

		#region Events

		private void OnGridViewDoubleClick(object sender, EventArgs e)
		{
			GotoRecord();
			Close();
		}

		/// <summary>
		/// btnGoto has DialogResult OK, so the dialog ends with OK after the record is opened.
		/// </summary>
		private void OnGotoClick(object sender, EventArgs e)
		{
			GotoRecord();
			Close();
		}
		
		/// <summary>
		/// Removes the focused entry by Id; with no focused row, -1 is passed to the controller.
		/// </summary>
		private void OnRemoveClick(object sender, EventArgs e)
		{
			_historyListController.RemoveRecord(GetCurrentID());
			FillGrid();
		}

		private void OnRemoveAllClick(object sender, EventArgs e)
		{
			_historyListController.RemoveAll();
			FillGrid();
		}

		/// <summary>
		/// The dialog stays open and the grid is not refilled.
		/// </summary>
		private void OnQueryAllClick(object sender, EventArgs e)
		{
			_historyListController.QueryAll();
		}

		private void OnHelpButtonClicked(object sender, CancelEventArgs e)
		{
			CallHelp();
		}

		/// <summary>
		/// Settings load first so the saved layout is applied before rows arrive; selecting the
		/// grid lets Return and incremental search work at once.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			LoadDialogSettings();
			FillGrid();
			gridHistory.Select();
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			SaveDialogSettings();
		}

		private void OnFormClosed(object sender, FormClosedEventArgs e)
		{

		}

		/// <summary>
		/// Maps the focused data-source index back to a row handle to fetch the bound item; returns
		/// -1 when no item is focused, which GotoRecord treats as nothing selected.
		/// </summary>
		int GetCurrentID()
		{
			var focusedRow = gridView1.GetFocusedDataSourceRowIndex();
			var rowHandle = gridView1.GetRowHandle(focusedRow);
			var item = (HistoryListItem) gridView1.GetRow(rowHandle);

			return item == null ? -1 : item.Id;
		}

		/// <summary>
		/// Resolves the service manager module, its database service and the direct-read function
		/// in turn; a missing link ends the method with no action. The table name and focused Id
		/// are set as input parameters before execution.
		/// </summary>
		void GotoRecord()
		{
			int companyId = GetCurrentID();
			if (companyId < 0)
				return;

			var manager = APModules.GetModule(null, APModules.ModTYPE.MOD_SMGR) as Gardatra.APServiceManager12.IAPServiceManager;
			var service = manager?.FindService(Gardatra.APServiceManager12.APServiceCode.SVC0001_DATABASE);
			var function = service?.FindFunction(Gardatra.APServiceManager12.APFunctionCode.FUNC0002_DATABASE_READ_DIRECTLY);
			if (function != null)
			{
				var parameters = function.GetInputParameters();
				parameters.SetValue("TABLE", ",ADDRESSES");
				parameters.SetValue("ID", companyId);
				function.ExecuteFunction();
				APModules.SafeRelease(manager);
			}
		}

		/// <summary>
		/// Any exception while reading is swallowed, so the dialog still opens.
		/// </summary>
		void LoadDialogSettings()
		{
			try
			{
				var controller = GardatraMain.Container.ResolveType<ISettingsController>();
				var settings = controller.OpenSettings(DataScope.User, null);
				var node = settings.OpenNode("HistoryList", true, false);

				var posx = node.GetInt32("DlgPosX");
				var posy = node.GetInt32("DlgPosY");
				var height = node.GetInt32("DlgHeight");
				var width = node.GetInt32("DlgWidth");
				Location = new Point(posx, posy);
				Size = new Size(width, height);

				// Restore the layout of the grid
				string layout = node.GetString("DlgLayout");
				if (!string.IsNullOrEmpty(layout))
					SetLayout(layout);
			}
			catch (Exception)
			{
			}
		}

		void SaveDialogSettings()
		{
			try
			{
				var controller = GardatraMain.Container.ResolveType<ISettingsController>();
				var settings = controller.OpenSettings(DataScope.User, null);
				var node = settings.OpenNode("HistoryList", true, true);
				
				node.SetInt32("DlgPosX", Location.X);
				node.SetInt32("DlgPosY", Location.Y);
				node.SetInt32("DlgHeight", Size.Height);
				node.SetInt32("DlgWidth", Size.Width);

				// Save the layout of the grid
				string layout = GetLayout();
				// An empty layout deletes any stored one, so an older layout is not restored on
				// the next open.
				if (string.IsNullOrEmpty(layout))
					node.DeleteNode("DlgLayout");
				else
					node.SetString("DlgLayout", layout);

				settings.Save();
			}
			catch (Exception)
			{
			}
		}

		// Retrieve the grid layout XML. The grids must exist by the time the function is used
		public string GetLayout()
		{
			// Only column layout is stored, not appearance or other options.
			string layout = String.Empty;
			using (var stream = new MemoryStream())
			{
				gridView1.OptionsLayout.Columns.StoreLayout = true;
				gridView1.OptionsLayout.Columns.StoreAppearance = false;
				gridView1.OptionsLayout.Columns.StoreAllOptions = false;
				gridView1.SaveLayoutToStream(stream);
				using (var reader = new StreamReader(stream))
				{
					// Saving leaves the stream position at the end; rewinding is needed to read
					// what was written.
					stream.Seek(0, SeekOrigin.Begin);
					layout += reader.ReadToEnd();
				}
			}
			return layout;
		}

		// Restore the grid layout XML. The grids must exist by the time the function is used
		public void SetLayout(string layout)
		{
			string gridLayout = layout;
			using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(gridLayout)))
			{
				// Updates are batched so the view redraws once after the restore.
				gridView1.BeginUpdate();
				gridView1.OptionsLayout.BeginUpdate();
				// Lets a layout saved with a different column set still fit the current columns:
				// new columns are added and columns absent from the current view are dropped.
				gridView1.OptionsLayout.Columns.AddNewColumns = true;
				gridView1.OptionsLayout.Columns.RemoveOldColumns = true;
				stream.Seek(0, SeekOrigin.Begin);
				gridView1.RestoreLayoutFromStream(stream);
				gridView1.OptionsLayout.EndUpdate();
				gridView1.EndUpdate();
			}
		}

		#endregion

		#region Overwrites

		/// <summary>
		/// Activation with any WParam other than WA_INACTIVE first activates the application, then
		/// passes the message on. The context-help system command and WM_HELP open help and never
		/// reach the base handler; every other message, deactivation included, goes to the base
		/// handler.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_ACTIVATE && (int) m.WParam != WA_INACTIVE)
			{
				APModules.ModuleManager.ActivateApplication();
				base.WndProc(ref m);
			}
			else if (m.Msg == WM_SYSCOMMAND && (int) m.WParam == SC_CONTEXTHELP || m.Msg == WM_HELP)
				CallHelp();
			else
				base.WndProc(ref m);
		}

		void CallHelp()
		{
			APModules.ModuleManager.StandardWinHelp(IDH_CC_MOSTRECENTADDRESSES);
		}

		private void OnGridHistoryKeyDown(object sender, KeyEventArgs e)
		{
			// Return opens the focused record and closes, the same as a double click.
			if (e.KeyCode == Keys.Return)
			{
				GotoRecord();
				Close();
			}
		}

		/// <summary>
		/// Die aktuell verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgHistoryList));
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.btnGoto = new DevExpress.XtraEditors.SimpleButton();
			this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
			this.btnRemoveAll = new DevExpress.XtraEditors.SimpleButton();
			this.btnQueryAll = new DevExpress.XtraEditors.SimpleButton();
			this.gridHistory = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColLogPos = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColCompany = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColZip = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColCity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColPhone = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcHiddenBlockedInactive = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			// 
			// btnGoto
			// 
			resources.ApplyResources(this.btnGoto, "btnGoto");
			this.btnGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnGoto.Name = "btnGoto";
			this.btnGoto.Click += new System.EventHandler(this.OnGotoClick);
			// 
			// btnRemove
			// 
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Click += new System.EventHandler(this.OnRemoveClick);
			// 
			// btnRemoveAll
			// 
			resources.ApplyResources(this.btnRemoveAll, "btnRemoveAll");
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.Click += new System.EventHandler(this.OnRemoveAllClick);
			// 
			// btnQueryAll
			// 
			resources.ApplyResources(this.btnQueryAll, "btnQueryAll");
			this.btnQueryAll.Name = "btnQueryAll";
			this.btnQueryAll.Click += new System.EventHandler(this.OnQueryAllClick);
			// 
			// gridHistory
			// 
			resources.ApplyResources(this.gridHistory, "gridHistory");
			this.gridHistory.MainView = this.gridView1;
			this.gridHistory.Name = "gridHistory";
			this.gridHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			this.gridHistory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridHistoryKeyDown);
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColLogPos,
            this.gridColCompany,
            this.gridColName,
            this.gridColFirstName,
            this.gridColZip,
            this.gridColCity,
            this.gridColPhone,
            this.gcHiddenBlockedInactive});
			this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView1.GridControl = this.gridHistory;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsFilter.AllowFilterEditor = false;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowIndicator = false;
			this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColLogPos, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView1.DoubleClick += new System.EventHandler(this.OnGridViewDoubleClick);
			// 
			// gridColLogPos
			// 
			resources.ApplyResources(this.gridColLogPos, "gridColLogPos");
			this.gridColLogPos.FieldName = "LogPos";
			this.gridColLogPos.Name = "gridColLogPos";
			this.gridColLogPos.OptionsColumn.AllowEdit = false;
			this.gridColLogPos.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColLogPos.OptionsColumn.AllowShowHide = false;
			this.gridColLogPos.OptionsColumn.ShowInCustomizationForm = false;
			this.gridColLogPos.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColCompany
			// 
			resources.ApplyResources(this.gridColCompany, "gridColCompany");
			this.gridColCompany.FieldName = "Company";
			this.gridColCompany.Name = "gridColCompany";
			this.gridColCompany.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColName
			// 
			resources.ApplyResources(this.gridColName, "gridColName");
			this.gridColName.FieldName = "Name";
			this.gridColName.Name = "gridColName";
			this.gridColName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColFirstName
			// 
			resources.ApplyResources(this.gridColFirstName, "gridColFirstName");
			this.gridColFirstName.FieldName = "FirstName";
			this.gridColFirstName.Name = "gridColFirstName";
			this.gridColFirstName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColZip
			// 
			resources.ApplyResources(this.gridColZip, "gridColZip");
			this.gridColZip.FieldName = "Zip";
			this.gridColZip.Name = "gridColZip";
			this.gridColZip.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColCity
			// 
			resources.ApplyResources(this.gridColCity, "gridColCity");
			this.gridColCity.FieldName = "City";
			this.gridColCity.Name = "gridColCity";
			this.gridColCity.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gridColPhone
			// 
			resources.ApplyResources(this.gridColPhone, "gridColPhone");
			this.gridColPhone.FieldName = "Phone";
			this.gridColPhone.Name = "gridColPhone";
			this.gridColPhone.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// gcHiddenBlockedInactive
			// 
			this.gcHiddenBlockedInactive.FieldName = "BlockedInactive";
			this.gcHiddenBlockedInactive.Name = "gcHiddenBlockedInactive";
			this.gcHiddenBlockedInactive.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			// 
			// DlgHistoryList
			// 
			this.AcceptButton = this.btnGoto;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.Controls.Add(this.gridHistory);
			this.Controls.Add(this.btnQueryAll);
			this.Controls.Add(this.btnRemoveAll);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnGoto);
			this.Controls.Add(this.btnClose);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgHistoryList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Controls

		private SimpleButton btnClose;
		private SimpleButton btnGoto;
		private SimpleButton btnRemove;
		private SimpleButton btnRemoveAll;
		private SimpleButton btnQueryAll;
		private GridControl gridHistory;
		private GridView gridView1;
		private GridColumn gridColLogPos;
		private GridColumn gridColCompany;
		private GridColumn gridColName;
		private GridColumn gridColFirstName;
		private GridColumn gridColZip;
		private GridColumn gridColCity;
		private GridColumn gridColPhone;
		/// <summary>
		/// Bound to BlockedInactive so the format condition expression can evaluate it; it gets no
		/// caption resources.
		/// </summary>
		private GridColumn gcHiddenBlockedInactive;


		#endregion
	}
}
