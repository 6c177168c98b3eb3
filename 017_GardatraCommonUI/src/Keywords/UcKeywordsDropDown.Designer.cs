namespace Gardatra.CommonUI.Keywords
{
    using DevExpress.Utils.Extensions;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.CustomEditor;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Linq;

    public class UcKeywordsDropDown : XtraUserControl, IAnyControlEdit
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;
        public event EventHandler EditValueChanged;
        public event EventHandler EllipsisClicked;
        public bool AllowBitmapCache => true;
        public bool AllowBorder => false;

        public object EditValue
        {
            get
            {
                return Selected?.Keyword;
            }
            set
            {
                // Nothing to do here
            }
        }
        public System.Windows.Forms.Control InnerControl => searchLookUpEdit;
        public int ItemCount => ((searchLookUpEdit.Properties as RepositoryItemLookUpEditBase)?.DataSource as System.Collections.Generic.List<KeywordsSelectionHelper>)?.Count ?? 0;
        /// <summary>
        /// Currently selected keyword.
        /// Be aware that this might be null if no keyword was selected by user.
        /// Selected.Keyword might return null if it's a keyword set group.
        /// </summary>
        public KeywordsSelectionHelper Selected { get => searchLookUpEdit.EditValue as KeywordsSelectionHelper; set => searchLookUpEdit.EditValue = value; }
        public bool SupportsDraw => false;
        public bool AllowCreateNewKeyword { get; set; } = false;

        DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit;
        DevExpress.XtraGrid.Columns.GridColumn gridColGroup;
        DevExpress.XtraGrid.Columns.GridColumn gridColCaption;
        DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        DevExpress.Utils.DefaultToolTipController defaultToolTipController;
        DevExpress.XtraGrid.Columns.GridColumn gridColHierarchy;
        DXErrorProvider dxErrorProvider;

        public UcKeywordsDropDown()
        {
            InitializeComponent();

            defaultToolTipController.DefaultController.GetActiveObjectInfo += OnDefaultController_GetActiveObjectInfo;
            (searchLookUpEdit.Properties as RepositoryItemLookUpEditBase).DisplayMember = nameof(KeywordsSelectionHelper.KeywordHierarchy);
        }

        public bool AllowClick(System.Drawing.Point point) => true;

        public System.Drawing.Size CalcSize(System.Drawing.Graphics g) => Size;

        public void Draw(DevExpress.Utils.Drawing.GraphicsCache cache, AnyControlEditViewInfo viewInfo) => throw new NotSupportedException();
        public string GetDisplayText(object editValue) => Selected?.Caption;
        public bool IsNeededKey(System.Windows.Forms.KeyEventArgs e) => false;

        public void SetupAsDrawControl() => throw new NotSupportedException();

        public void SetupAsEditControl() => throw new NotSupportedException();
        object _recordId;
        int _tableId;
        bool _showKeywordSets;
        
        /// <summary>
        /// Call this method once to initialize this control.
        /// </summary>
        public void Init(int tableId, object recordId = null, bool showKeywordSets = false)
        {
            _tableId = tableId;
            _recordId = recordId;
            _showKeywordSets = showKeywordSets;

            InitIntern(_tableId, _recordId, _showKeywordSets);
        }

        /// <summary>
        /// Called every time when the user uses the dropdown control.
        /// Adds new keywords, remove deleted keywords and remove assigned keywords.
        /// 
        /// Remove: Assigned keywords
        /// Add: Recently used keywords and keyword sets
        /// </summary>
        void InitIntern(int tableId, object recordId, bool showKeywordSets, bool reinit = false)
        {
            var listSelectionHelper = new System.Collections.Generic.List<KeywordsSelectionHelper>();

            var keywordManager = ValnoRo.GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IKeywordManager>();

            // Load "recently used" keywords for specified user
            var usedKeywordsByUser = keywordManager.GetKeywordUsageHistoryEntrys(ValnoRo.GardatraMain.GardatraStatusInfo.CurrentUserShortName).Where(i => i.TableId == tableId).ToList();

            if(reinit)
            {
                usedKeywordsByUser.ForEach(i => i.Reload());
            }

            usedKeywordsByUser.ForEach(i => listSelectionHelper.Add(new KeywordsSelectionHelper(keywordManager) { GroupMode = KeywordsSelectionHelper.KeywordGroupMode.Recent, Keyword = i.Keyword }));

            // Load specified keyword sets
            if (showKeywordSets)
            {
                var keywordSets = keywordManager.GetKeywordSets(tableId);

                if(reinit)
                {
                    keywordSets.ForEach(i => i.Reload());
                }

                keywordSets.ForEach(i => listSelectionHelper.Add(new KeywordsSelectionHelper(keywordManager) { GroupMode = KeywordsSelectionHelper.KeywordGroupMode.KeywordSet, KeywordSet = i }));
            }

            // Load other keywords
            var allKeywords = keywordManager.GetKeywords().ToList();

            if (reinit)
            {
                allKeywords.ForEach(i => i.Reload());
            }

            allKeywords.ForEach(i => listSelectionHelper.Add(new KeywordsSelectionHelper(keywordManager) { GroupMode = KeywordsSelectionHelper.KeywordGroupMode.Keywords, Keyword = i }));


            FilterKeywordList(listSelectionHelper, tableId, recordId);

            (searchLookUpEdit.Properties as RepositoryItemLookUpEditBase).DataSource = listSelectionHelper;

            // Workaround to trigger ButtonEdit Validation
            // Check OnSearchLookUpEdit_EditValueChanged()
            searchLookUpEdit.Refresh();

            // Show or hide "Add new keyword" button
            var ellipsisButton = (searchLookUpEdit.Properties as RepositoryItemButtonEdit).Buttons.FirstOrDefault(b => b.Kind == ButtonPredefines.Ellipsis);
            if (ellipsisButton != null)
                ellipsisButton.Visible = AllowCreateNewKeyword;

            SetPopupHeight();
        }
        #region Methods to select a keyword programmatically

        /// <summary>
        /// Select a keyword by name
        /// </summary>
        /// <param name="name"></param>
        public void SelectKeyword(string name)
        {
            var dataSource = (searchLookUpEdit.Properties as RepositoryItemLookUpEditBase).DataSource as System.Collections.Generic.List<KeywordsSelectionHelper>;
            if (dataSource == null)
                throw new InvalidOperationException("Please call Init()");

            searchLookUpEdit.EditValue = dataSource.FirstOrDefault(i => i.Caption == name);
        }
        /// <summary>
        /// Select a keyword by ID
        /// </summary>
        /// <param name="keywordId"></param>
        public void SelectKeywordByID(int keywordId)
        {
            var dataSource = (searchLookUpEdit.Properties as RepositoryItemLookUpEditBase).DataSource as System.Collections.Generic.List<KeywordsSelectionHelper>;
            if (dataSource == null)
                throw new InvalidOperationException("Please call Init()");

            searchLookUpEdit.EditValue = dataSource.FirstOrDefault(i => i.Keyword != null && i.Keyword.ID == keywordId);
        }
        #endregion

        #region Filter & SetUp
        /// <summary>
        /// Removes keywords which are already assigned to the record.
        /// Removes assigned keywords from listSelectionHelper.
        /// </summary>
        void FilterKeywordList(System.Collections.Generic.List<KeywordsSelectionHelper> listSelectionHelper, int tableId, object recordId)
        {
            // Remove duplicated
            listSelectionHelper.Remove(i => i.GroupMode == KeywordsSelectionHelper.KeywordGroupMode.Keywords && listSelectionHelper.Any(li => li.GroupMode == KeywordsSelectionHelper.KeywordGroupMode.Recent && li.Keyword.ID == i.Keyword.ID));

            // Remove all already assigned keywords
            if (recordId != null)
            {
                var db = ValnoRo.GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IKeywordManager>();
                var assignedKeywords = db.GetAssigned(tableId, recordId);

                listSelectionHelper.Remove(i => i.Keyword != null && assignedKeywords.Contains(i.Keyword));
            }
        }
        #endregion


        DevExpress.Utils.SuperToolTip GetKeywordSetToolTip(KeywordsSelectionHelper item)
        {
            var superTip = new DevExpress.Utils.SuperToolTip();
            superTip.Items.AddTitle($"{Properties.Resources.Keyword_Set}: {item}");
            superTip.Items.Add($"{Properties.Resources.Keywords}: " + item.KeywordSetKeywords);

            return superTip;
        }
        DevExpress.Utils.SuperToolTip GetKeywordToolTip(KeywordsSelectionHelper item)
        {
            var superTip = new DevExpress.Utils.SuperToolTip();
            superTip.Items.AddTitle($"{Properties.Resources.Keyword}: {item}");
            superTip.Items.Add($"{Properties.Resources.Container}: " + item.Container);
            superTip.Items.Add($"{Properties.Resources.Hierarchy}: " + item.KeywordHierarchy);

            return superTip;
        }
        void SetPopupHeight()
        {
            if ((searchLookUpEdit.Properties as RepositoryItemLookUpEditBase).DataSource is System.Collections.IList ds)
            {
                float viewHeight;
                int rowCount = ds.Count;


                GridView view = searchLookUpEdit1View;
                view.VertScrollVisibility = rowCount < MAXNODESINPOPUP 
                        ? ScrollVisibility.Never
                        : ScrollVisibility.Always;

                if (rowCount < MAXNODESINPOPUP)
                {
                    viewHeight = (view.Appearance.Row.Font.Size + PIXELBETWEENROWFONT) * rowCount + FINDPANELSIZE;
                }
                else
                {
                    viewHeight = (view.Appearance.Row.Font.Size + PIXELBETWEENROWFONT) * MAXNODESINPOPUP + FINDPANELSIZE;
                }

                System.Drawing.Size sz = new System.Drawing.Size(0, (int)viewHeight);
                ((RepositoryItemPopupBase)searchLookUpEdit.Properties).PopupFormSize = sz;
            }
        }

        // #############################################################
        // Event handling stuff
        // #############################################################
        void OnDefaultController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            GridView view = (e.SelectedControl as DevExpress.XtraGrid.GridControl)?.FocusedView as GridView;

            if (view != null)
            {
                var info = view.CalcHitInfo(e.ControlMousePosition);
                if (info.InRowCell)
                {
                    var itemArgs = view.GetRow(info.RowHandle) as KeywordsSelectionHelper;

                    if (itemArgs != null)
                    {
                        e.Info = new DevExpress.Utils.ToolTipControlInfo
                        {
                            Object = info.RowHandle,
                            ToolTipType = DevExpress.Utils.ToolTipType.SuperTip
                        };

                        DevExpress.Utils.SuperToolTip superTip;

                        if (itemArgs.GroupMode == KeywordsSelectionHelper.KeywordGroupMode.KeywordSet)
                        {
                            superTip = GetKeywordSetToolTip(itemArgs);
                        }
                        else
                        {
                            superTip = GetKeywordToolTip(itemArgs);
                        }

                        e.Info.SuperTip = superTip;
                    }
                }
            }
        }

        private void OnSearchLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
                searchLookUpEdit.EditValue = null;

            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                EllipsisClicked?.Invoke(this, new EventArgs());
            }
        }

        private void OnSearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            var clearButton = (searchLookUpEdit.Properties as RepositoryItemButtonEdit).Buttons.FirstOrDefault(b => b.Kind == ButtonPredefines.Delete);
            if (clearButton != null)
                clearButton.Visible = searchLookUpEdit.EditValue != null;

            EditValueChanged?.Invoke(this, new EventArgs());
        }

        private void OnSearchLookUpEdit_BeforePopup(object sender, EventArgs e)
        {
            ReInit();
        }

        public void ReInit()
        {
            (searchLookUpEdit.Properties as RepositoryItemLookUpEditBase).DataSource = null;

            InitIntern(_tableId, _recordId, _showKeywordSets, true);
        }

        /// <summary>
        /// Shows error on invalid input.
        /// </summary>
        /// <param name="errorMessage"></param>
        public void SetError(string errorMessage)
        {
            dxErrorProvider.SetError(searchLookUpEdit, errorMessage);
        }
        /// <summary>
        /// Removes error message.
        /// </summary>
        public void ClearErrors()
        {
            dxErrorProvider.ClearErrors();
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && defaultToolTipController != null)
                defaultToolTipController.DefaultController.GetActiveObjectInfo -= OnDefaultController_GetActiveObjectInfo;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Vom Komponenten-Designer generierter Code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            this.searchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColCaption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColHierarchy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.defaultToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // searchLookUpEdit
            // 
            this.searchLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchLookUpEdit.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit.Margin = new System.Windows.Forms.Padding(0);
            this.searchLookUpEdit.MinimumSize = new System.Drawing.Size(100, 20);
            this.searchLookUpEdit.Name = "searchLookUpEdit";
            this.searchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Stichwort hinzufügen", null, superToolTip1, DevExpress.Utils.ToolTipAnchor.Default)});
            this.searchLookUpEdit.Properties.NullText = "";
            this.searchLookUpEdit.Properties.PopupSizeable = false;
            this.searchLookUpEdit.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit.Properties.ShowClearButton = false;
            this.searchLookUpEdit.Properties.ShowFooter = false;
            this.searchLookUpEdit.Size = new System.Drawing.Size(253, 20);
            this.searchLookUpEdit.TabIndex = 0;
            this.searchLookUpEdit.BeforePopup += new System.EventHandler(this.OnSearchLookUpEdit_BeforePopup);
            this.searchLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnSearchLookUpEdit_ButtonClick);
            this.searchLookUpEdit.EditValueChanged += new System.EventHandler(this.OnSearchLookUpEdit_EditValueChanged);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColGroup,
            this.gridColCaption,
            this.gridColHierarchy});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.GroupCount = 1;
            this.searchLookUpEdit1View.GroupFormat = "[#image]{1} {2}";
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsBehavior.AutoExpandAllGroups = true;
            this.searchLookUpEdit1View.OptionsBehavior.Editable = false;
            this.searchLookUpEdit1View.OptionsCustomization.AllowColumnMoving = false;
            this.searchLookUpEdit1View.OptionsCustomization.AllowFilter = false;
            this.searchLookUpEdit1View.OptionsCustomization.AllowSort = false;
            this.searchLookUpEdit1View.OptionsFilter.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.False;
            this.searchLookUpEdit1View.OptionsFind.AlwaysVisible = true;
            this.searchLookUpEdit1View.OptionsFind.FindDelay = 500;
            this.searchLookUpEdit1View.OptionsFind.FindFilterColumns = "Caption";
            this.searchLookUpEdit1View.OptionsFind.ShowClearButton = false;
            this.searchLookUpEdit1View.OptionsFind.ShowCloseButton = false;
            this.searchLookUpEdit1View.OptionsFind.ShowFindButton = false;
            this.searchLookUpEdit1View.OptionsMenu.EnableColumnMenu = false;
            this.searchLookUpEdit1View.OptionsMenu.EnableFooterMenu = false;
            this.searchLookUpEdit1View.OptionsMenu.EnableGroupPanelMenu = false;
            this.searchLookUpEdit1View.OptionsMenu.ShowAutoFilterRowItem = false;
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.searchLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.searchLookUpEdit1View.OptionsView.ShowDetailButtons = false;
            this.searchLookUpEdit1View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.searchLookUpEdit1View.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.searchLookUpEdit1View.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.searchLookUpEdit1View.OptionsView.ShowIndicator = false;
            this.searchLookUpEdit1View.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.searchLookUpEdit1View.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColGroup, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColHierarchy, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColGroup
            // 
            this.gridColGroup.Caption = "Gruppe";
            this.gridColGroup.FieldName = "Group";
            this.gridColGroup.Name = "gridColGroup";
            this.gridColGroup.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColGroup.Visible = true;
            this.gridColGroup.VisibleIndex = 0;
            // 
            // gridColCaption
            // 
            this.gridColCaption.Caption = "Stichwort";
            this.gridColCaption.FieldName = "Caption";
            this.gridColCaption.Name = "gridColCaption";
            this.gridColCaption.Visible = true;
            this.gridColCaption.VisibleIndex = 1;
            // 
            // gridColHierarchy
            // 
            this.gridColHierarchy.Caption = "Hierarchie";
            this.gridColHierarchy.FieldName = "KeywordHierarchy";
            this.gridColHierarchy.Name = "gridColHierarchy";
            this.gridColHierarchy.Visible = true;
            this.gridColHierarchy.VisibleIndex = 0;
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // defaultToolTipController
            // 
            this.defaultToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            // 
            // UcKeywordsDropDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.searchLookUpEdit);
            this.Name = "UcKeywordsDropDown";
            this.Size = new System.Drawing.Size(253, 20);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        // Make popup only as big as max. row count or less
        const int MAXNODESINPOPUP = 20;
        const int PIXELBETWEENROWFONT = 10;
        const int FINDPANELSIZE = 100;
    }
}
