/*
 * Lets the user move principals (groups and users) between an available grid and an assigned grid,
 * and keeps a separate record of the pending additions and removals. InitAlreadyAssignedPrincipals
 * fills the available list from the user management service, moves the already-assigned principals
 * across, and seeds the pending lists. Double-clicks and the two arrow buttons all go through
 * AssignPrincipal or RemovePrincipal, which update the four collections together. The grids are
 * bound to the two BindingLists on Load, so list changes appear in the grids without rebinding.
 * Callers read the three public sequences to apply the outcome.
 */
namespace Gardatra.CommonUI.UserContols
{
    using ValnoRo;
    using ValnoRo.UserManagement;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public class UcGardatraPrincipalAssignment : XtraUserControl
    {
        /// <summary>
        /// Data source of the right-hand grid; being a BindingList, additions and removals refresh
        /// the grid directly.
        /// </summary>
        private readonly BindingList<IPrincipal> _principalsAssigned =
            new BindingList<IPrincipal>();

        /// <summary>
        /// Data source of the left-hand grid, holding every loaded principal that is not currently
        /// assigned.
        /// </summary>
        private readonly BindingList<IPrincipal> _principalsAvailable =
            new BindingList<IPrincipal>();

        private readonly IUserManagement _userManagement;

        private IContainer components;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControlHeaderAssigned;
        private DevExpress.XtraEditors.LabelControl labelControlHeaderAvailable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRemovePrincipal;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddPrincipal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.GridControl gridControlAssigned;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAssigned;
        private DevExpress.XtraGrid.GridControl gridControlAvailable;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAvailable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAssignedLongname;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAssignedSign;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAssignedIsGroup;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAvailableLongname;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAvailableSign;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAvailableIsGroup;

        /// <summary>
        /// Principals assigned during this session that were not pending removal, i.e. net new
        /// assignments.
        /// </summary>
        private List<IPrincipal> _principalsToAdd = new List<IPrincipal>();

        /// <summary>
        /// Principals unassigned during this session that were not pending addition, i.e. net
        /// removals of earlier assignments.
        /// </summary>
        private List<IPrincipal> _principalsToRemove = new List<IPrincipal>();

        /// <summary>
        /// The user management service is resolved only at run time, so the designer can create the
        /// control without the application container; at design time the field stays null.
        /// </summary>
        public UcGardatraPrincipalAssignment()
        {
            this.InitializeComponent();
            if (!this.DesignMode &&
                !ValnoRo.Utilities.FormHelper.InVisualStudioDesignMode(this))
            {
                this._userManagement = GardatraMain.Container
                    .ResolveType<IUserManagement>();
            }
        }

        /// <summary>
        /// These properties return the backing collections themselves, so later moves in the
        /// control show through a reference taken earlier.
        /// </summary>
        public IEnumerable<IPrincipal> PrincipalAssigned => this._principalsAssigned;

        public IEnumerable<IPrincipal> PrincipalsToAdd => this._principalsToAdd;

        public IEnumerable<IPrincipal> PrincipalsToRemove => this._principalsToRemove;

        /// <summary>
        /// Call this at run time before the control is used, since it reads from the resolved user
        /// management service. Membership tests use the principals' Equals, so an assigned
        /// principal leaves the available list only if it compares equal to the instance loaded
        /// from user management. The optional lists are appended as given, without duplicate
        /// checks.
        /// </summary>
        public void InitAlreadyAssignedPrincipals(
            IEnumerable<IPrincipal> principalsAlreadyAssigned,
            IEnumerable<IPrincipal> principalsToAdd = null,
            IEnumerable<IPrincipal> principalToRemove = null)
        {
            this.LoadAvailablePrincipals();

            if (principalsAlreadyAssigned != null)
            {
                foreach (IPrincipal assigned in principalsAlreadyAssigned)
                {
                    if (this._principalsAvailable.Contains(assigned))
                    {
                        this._principalsAvailable.Remove(assigned);
                    }

                    if (!this._principalsAssigned.Contains(assigned))
                    {
                        this._principalsAssigned.Add(assigned);
                    }
                }
            }

            if (principalsToAdd != null)
            {
                this._principalsToAdd.AddRange(principalsToAdd);
            }

            if (principalToRemove != null)
            {
                this._principalsToRemove.AddRange(principalToRemove);
            }
        }

        /// <summary>
        /// The pending-list check must come before the removal from _principalsToRemove. Example: X
        /// was assigned initially, then RemovePrincipal(X) made _principalsToRemove = [X];
        /// assigning X again skips the add and then clears X from _principalsToRemove, leaving both
        /// pending lists empty. Reversing the steps would wrongly record X as a new addition.
        /// </summary>
        private void AssignPrincipal(IPrincipal principalToAssign)
        {
            if (!this._principalsToAdd.Contains(principalToAssign) &&
                !this._principalsToRemove.Contains(principalToAssign))
            {
                this._principalsToAdd.Add(principalToAssign);
            }

            if (this._principalsToRemove.Contains(principalToAssign))
            {
                this._principalsToRemove.Remove(principalToAssign);
            }

            if (!this._principalsAssigned.Contains(principalToAssign))
            {
                this._principalsAssigned.Add(principalToAssign);
            }

            if (this._principalsAvailable.Contains(principalToAssign))
            {
                this._principalsAvailable.Remove(principalToAssign);
            }
        }

        /// <summary>
        /// Mirror of AssignPrincipal: unassigning a principal that is pending addition only cancels
        /// that addition, so a principal added and removed within one session ends up in neither
        /// pending list.
        /// </summary>
        private void RemovePrincipal(IPrincipal principalToRemove)
        {
            if (!this._principalsToRemove.Contains(principalToRemove) &&
                !this._principalsToAdd.Contains(principalToRemove))
            {
                this._principalsToRemove.Add(principalToRemove);
            }

            if (this._principalsToAdd.Contains(principalToRemove))
            {
                this._principalsToAdd.Remove(principalToRemove);
            }

            if (!this._principalsAvailable.Contains(principalToRemove))
            {
                this._principalsAvailable.Add(principalToRemove);
            }

            if (this._principalsAssigned.Contains(principalToRemove))
            {
                this._principalsAssigned.Remove(principalToRemove);
            }
        }

        /// <summary>
        /// CalcHitInfo limits the action to data rows, so double-clicking a group row, the column
        /// header or the auto-filter row does nothing.
        /// </summary>
        private void OnGridViewAssignedDoubleClick(object sender, EventArgs e)
        {
            if (e is DXMouseEventArgs eventArgs)
            {
                GridHitInfo hitInfo = this.gridViewAssigned.CalcHitInfo(eventArgs.Location);
                if (hitInfo.InDataRow)
                {
                    var principal = this.gridViewAssigned.GetRow(hitInfo.RowHandle) as IPrincipal;
                    if (principal != null)
                    {
                        this.RemovePrincipal(principal);
                    }
                }
            }
        }

        /// <summary>
        /// Same hit test as the assigned grid, but the row moves to the assigned side.
        /// </summary>
        private void OnGridViewAvailableDoubleClick(object sender, EventArgs e)
        {
            if (e is DXMouseEventArgs eventArgs)
            {
                GridHitInfo hitInfo = this.gridViewAvailable.CalcHitInfo(eventArgs.Location);
                if (hitInfo.InDataRow)
                {
                    var principal = this.gridViewAvailable.GetRow(hitInfo.RowHandle) as IPrincipal;
                    if (principal != null)
                    {
                        this.AssignPrincipal(principal);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both grids, which are grouped by their IsGroup column. It replaces the raw
        /// true/false group caption with "Gruppen" for groups and "Benutzer" for users.
        /// </summary>
        private void OnGridViewCustomDrawGroupRow(object sender,
            RowObjectCustomDrawEventArgs e)
        {
            var view = sender as GridView;
            var row = e.Info as GridGroupRowInfo;
            // Returns early for any sender or row info of an unexpected type.
            if (view == null || row == null)
            {
                return;
            }

            if (row.Column.FieldName == "IsGroup")
            {
                var isPrincipalGroup = Convert.ToBoolean(view
                    .GetGroupRowValue(e.RowHandle, row.Column));
                row.GroupText = isPrincipalGroup ? "Gruppen" : "Benutzer";
            }
        }

        /// <summary>
        /// IsDataRow rejects group-row and filter-row handles, so the button acts only when a real
        /// principal row has focus.
        /// </summary>
        private void OnSimpleButtonAddPrincipalClick(object sender, EventArgs e)
        {
            if (this.gridViewAvailable.IsDataRow(this.gridViewAvailable.FocusedRowHandle))
            {
                var principal = this.gridViewAvailable.GetRow(this.gridViewAvailable.FocusedRowHandle) as IPrincipal;
                if (principal != null)
                {
                    this.AssignPrincipal(principal);
                }
            }
        }

        /// <summary>
        /// Uses the same focused-row check as the add button, applied to the assigned grid.
        /// </summary>
        private void OnSimpleButtonRemovePrincipalClick(object sender, EventArgs e)
        {
            if (this.gridViewAssigned.IsDataRow(this.gridViewAssigned.FocusedRowHandle))
            {
                var principal = this.gridViewAssigned.GetRow(this.gridViewAssigned.FocusedRowHandle) as IPrincipal;
                if (principal != null)
                {
                    this.RemovePrincipal(principal);
                }
            }
        }

        /// <summary>
        /// Binding is skipped in the designer, where the lists are never filled and no service is
        /// available.
        /// </summary>
        private void OnUcGardatraPrincipalAssignmentLoad(object sender, EventArgs e)
        {
            if (this.DesignMode || ValnoRo.Utilities.FormHelper.InVisualStudioDesignMode(this))
            {
                return;
            }

            this.gridControlAvailable.DataSource = this._principalsAvailable;

            this.gridControlAssigned.DataSource = this._principalsAssigned;
        }

        /// <summary>
        /// Groups are added before users. The list is appended to, not cleared first.
        /// </summary>
        private void LoadAvailablePrincipals()
        {
            foreach (IPrincipalGroup group in this._userManagement.Groups)
            {
                this._principalsAvailable.Add(group);
            }

            foreach (IPrincipalUser user in this._userManagement.Users)
            {
                this._principalsAvailable.Add(user);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed
        /// resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Both grids are read-only, have an auto-filter row with
        /// "contains" matching on the long and short name, and group by IsGroup (GroupCount 1 on
        /// the first sort column). Sorting is by IsGroup ascending, so users (false) come before
        /// groups (true), and then by Longname. The add and remove buttons sit in a fixed 55-pixel
        /// column between the two grids.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UcGardatraPrincipalAssignment));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControlAssigned = new DevExpress.XtraGrid.GridControl();
            this.gridViewAssigned = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnAssignedLongname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAssignedSign = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAssignedIsGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlAvailable = new DevExpress.XtraGrid.GridControl();
            this.gridViewAvailable = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnAvailableLongname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAvailableSign = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAvailableIsGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonRemovePrincipal = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAddPrincipal = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlHeaderAssigned = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHeaderAvailable = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAssigned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAssigned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControlAssigned);
            this.layoutControl1.Controls.Add(this.gridControlAvailable);
            this.layoutControl1.Controls.Add(this.simpleButtonRemovePrincipal);
            this.layoutControl1.Controls.Add(this.simpleButtonAddPrincipal);
            this.layoutControl1.Controls.Add(this.labelControlHeaderAssigned);
            this.layoutControl1.Controls.Add(this.labelControlHeaderAvailable);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(792, 132, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // gridControlAssigned
            // 
            resources.ApplyResources(this.gridControlAssigned, "gridControlAssigned");
            this.gridControlAssigned.MainView = this.gridViewAssigned;
            this.gridControlAssigned.Name = "gridControlAssigned";
            this.gridControlAssigned.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAssigned});
            // 
            // gridViewAssigned
            // 
            this.gridViewAssigned.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnAssignedLongname,
            this.gridColumnAssignedSign,
            this.gridColumnAssignedIsGroup});
            this.gridViewAssigned.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewAssigned.GridControl = this.gridControlAssigned;
            this.gridViewAssigned.GroupCount = 1;
            this.gridViewAssigned.Name = "gridViewAssigned";
            this.gridViewAssigned.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewAssigned.OptionsBehavior.Editable = false;
            this.gridViewAssigned.OptionsBehavior.ReadOnly = true;
            this.gridViewAssigned.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewAssigned.OptionsCustomization.AllowGroup = false;
            this.gridViewAssigned.OptionsMenu.EnableColumnMenu = false;
            this.gridViewAssigned.OptionsMenu.EnableFooterMenu = false;
            this.gridViewAssigned.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewAssigned.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAssigned.OptionsView.ShowAutoFilterRow = true;
            this.gridViewAssigned.OptionsView.ShowGroupPanel = false;
            this.gridViewAssigned.OptionsView.ShowIndicator = false;
            this.gridViewAssigned.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnAssignedIsGroup, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnAssignedLongname, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewAssigned.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.OnGridViewCustomDrawGroupRow);
            this.gridViewAssigned.DoubleClick += new System.EventHandler(this.OnGridViewAssignedDoubleClick);
            // 
            // gridColumnAssignedLongname
            // 
            resources.ApplyResources(this.gridColumnAssignedLongname, "gridColumnAssignedLongname");
            this.gridColumnAssignedLongname.FieldName = "Longname";
            this.gridColumnAssignedLongname.Name = "gridColumnAssignedLongname";
            this.gridColumnAssignedLongname.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // gridColumnAssignedSign
            // 
            resources.ApplyResources(this.gridColumnAssignedSign, "gridColumnAssignedSign");
            this.gridColumnAssignedSign.FieldName = "Shortname";
            this.gridColumnAssignedSign.Name = "gridColumnAssignedSign";
            this.gridColumnAssignedSign.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // gridColumnAssignedIsGroup
            // 
            resources.ApplyResources(this.gridColumnAssignedIsGroup, "gridColumnAssignedIsGroup");
            this.gridColumnAssignedIsGroup.FieldName = "IsGroup";
            this.gridColumnAssignedIsGroup.Name = "gridColumnAssignedIsGroup";
            // 
            // gridControlAvailable
            // 
            resources.ApplyResources(this.gridControlAvailable, "gridControlAvailable");
            this.gridControlAvailable.MainView = this.gridViewAvailable;
            this.gridControlAvailable.Name = "gridControlAvailable";
            this.gridControlAvailable.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAvailable});
            // 
            // gridViewAvailable
            // 
            this.gridViewAvailable.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnAvailableLongname,
            this.gridColumnAvailableSign,
            this.gridColumnAvailableIsGroup});
            this.gridViewAvailable.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewAvailable.GridControl = this.gridControlAvailable;
            this.gridViewAvailable.GroupCount = 1;
            this.gridViewAvailable.Name = "gridViewAvailable";
            this.gridViewAvailable.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewAvailable.OptionsBehavior.Editable = false;
            this.gridViewAvailable.OptionsBehavior.ReadOnly = true;
            this.gridViewAvailable.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewAvailable.OptionsCustomization.AllowGroup = false;
            this.gridViewAvailable.OptionsMenu.EnableColumnMenu = false;
            this.gridViewAvailable.OptionsMenu.EnableFooterMenu = false;
            this.gridViewAvailable.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewAvailable.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAvailable.OptionsView.ShowAutoFilterRow = true;
            this.gridViewAvailable.OptionsView.ShowGroupPanel = false;
            this.gridViewAvailable.OptionsView.ShowIndicator = false;
            this.gridViewAvailable.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnAvailableIsGroup, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnAvailableLongname, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewAvailable.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.OnGridViewCustomDrawGroupRow);
            this.gridViewAvailable.DoubleClick += new System.EventHandler(this.OnGridViewAvailableDoubleClick);
            // 
            // gridColumnAvailableLongname
            // 
            resources.ApplyResources(this.gridColumnAvailableLongname, "gridColumnAvailableLongname");
            this.gridColumnAvailableLongname.FieldName = "Longname";
            this.gridColumnAvailableLongname.Name = "gridColumnAvailableLongname";
            this.gridColumnAvailableLongname.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // gridColumnAvailableSign
            // 
            resources.ApplyResources(this.gridColumnAvailableSign, "gridColumnAvailableSign");
            this.gridColumnAvailableSign.FieldName = "Shortname";
            this.gridColumnAvailableSign.Name = "gridColumnAvailableSign";
            this.gridColumnAvailableSign.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // gridColumnAvailableIsGroup
            // 
            resources.ApplyResources(this.gridColumnAvailableIsGroup, "gridColumnAvailableIsGroup");
            this.gridColumnAvailableIsGroup.FieldName = "IsGroup";
            this.gridColumnAvailableIsGroup.Name = "gridColumnAvailableIsGroup";
            // 
            // simpleButtonRemovePrincipal
            // 
            this.simpleButtonRemovePrincipal.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonRemovePrincipal.ImageOptions.SvgImage = global::Gardatra.CommonUI.Properties.Resources.navigate_left;
            this.simpleButtonRemovePrincipal.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            resources.ApplyResources(this.simpleButtonRemovePrincipal, "simpleButtonRemovePrincipal");
            this.simpleButtonRemovePrincipal.Name = "simpleButtonRemovePrincipal";
            this.simpleButtonRemovePrincipal.StyleController = this.layoutControl1;
            this.simpleButtonRemovePrincipal.Click += new System.EventHandler(this.OnSimpleButtonRemovePrincipalClick);
            // 
            // simpleButtonAddPrincipal
            // 
            this.simpleButtonAddPrincipal.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonAddPrincipal.ImageOptions.SvgImage = global::Gardatra.CommonUI.Properties.Resources.navigate_right;
            this.simpleButtonAddPrincipal.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            resources.ApplyResources(this.simpleButtonAddPrincipal, "simpleButtonAddPrincipal");
            this.simpleButtonAddPrincipal.Name = "simpleButtonAddPrincipal";
            this.simpleButtonAddPrincipal.StyleController = this.layoutControl1;
            this.simpleButtonAddPrincipal.Click += new System.EventHandler(this.OnSimpleButtonAddPrincipalClick);
            // 
            // labelControlHeaderAssigned
            // 
            this.labelControlHeaderAssigned.LineVisible = true;
            resources.ApplyResources(this.labelControlHeaderAssigned, "labelControlHeaderAssigned");
            this.labelControlHeaderAssigned.Name = "labelControlHeaderAssigned";
            this.labelControlHeaderAssigned.StyleController = this.layoutControl1;
            // 
            // labelControlHeaderAvailable
            // 
            this.labelControlHeaderAvailable.LineVisible = true;
            resources.ApplyResources(this.labelControlHeaderAvailable, "labelControlHeaderAvailable");
            this.labelControlHeaderAvailable.Name = "labelControlHeaderAvailable";
            this.labelControlHeaderAvailable.StyleController = this.layoutControl1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(335, 247);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControlHeaderAvailable;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(88, 23);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 10, 5, 5);
            this.layoutControlItem3.Size = new System.Drawing.Size(140, 23);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelControlHeaderAssigned;
            this.layoutControlItem4.Location = new System.Drawing.Point(195, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(88, 23);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 0, 5, 5);
            this.layoutControlItem4.Size = new System.Drawing.Size(140, 23);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(140, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(55, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(55, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem1.Size = new System.Drawing.Size(55, 73);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(140, 173);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(55, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(55, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem2.Size = new System.Drawing.Size(55, 74);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButtonAddPrincipal;
            this.layoutControlItem7.Location = new System.Drawing.Point(140, 73);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(55, 50);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(55, 50);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItem7.Size = new System.Drawing.Size(55, 50);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButtonRemovePrincipal;
            this.layoutControlItem8.Location = new System.Drawing.Point(140, 123);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(55, 50);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(55, 50);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItem8.Size = new System.Drawing.Size(55, 50);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridControlAvailable;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(140, 30);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 10, 5, 5);
            this.layoutControlItem5.Size = new System.Drawing.Size(140, 224);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.gridControlAssigned;
            this.layoutControlItem6.Location = new System.Drawing.Point(195, 23);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(140, 30);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 0, 5, 5);
            this.layoutControlItem6.Size = new System.Drawing.Size(140, 224);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UcGardatraPrincipalAssignment";
            this.Load += new System.EventHandler(this.OnUcGardatraPrincipalAssignmentLoad);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAssigned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAssigned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
