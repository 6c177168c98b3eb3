/*
 * A DevExpress configuration page that edits how vCard fields map to gardatra fields. On Load it
 * reads Vcardsettings, turns its two field dictionaries into lookup lists for the grid's two
 * column editors, and binds the grid rows to the settings' VcardConfigDefinitions. The "Vorschlag"
 * button swaps in a freshly built settings object and rebinds, and SaveSettings persists whatever
 * sett holds at that moment. A tooltip handler describes the hovered cell. The overloads taking
 * IUserControlSettings do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using APClipboard;
using DevExpress.Utils;
using ValnoRo;
using static Gardatra.APUtil.APModules;
using BririZa.Properties;
using DevExpress.XtraEditors;
using APClipboard.Vcard;

namespace BririZa.UserControls
{
    public class UcVcardConfigPage : DevExpress.XtraEditors.XtraUserControl, ValnoRo.Settings.UserControlConfig.Interfaces.IControlConfigPage
    {
        #region Field Definitions

        /// <summary>
        /// Shared by Load, the default button and SaveSettings. It stays null until LoadSettings
        /// returns in the Load handler.
        /// </summary>
        APClipboard.Vcard.Vcardsettings sett;

        public Dictionary<string, Field_Def_Gardatra> dictGardatra; // gardatra fields

        public Dictionary<string, Field_Def_Vcard> dictVcard; // vCard fields

        /// <summary>
        /// These are static, so once set they are cached for every instance in the process and are
        /// never refreshed. A failed fetch leaves them null, and the next access retries.
        /// </summary>
        private static string _UserShortName;
        private static string _CurrentUserDir;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private DevExpress.XtraEditors.LabelControl labelTitleHeader;
        private DevExpress.XtraGrid.GridControl gridControlVcardConfig;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colVcardField;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpVcardFieldEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayname;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpGardatraFieldEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.SimpleButton btnSetDefault;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.BindingSource bindingLookupVcardField;
        private System.Windows.Forms.BindingSource bindingLookupGardatraField;
        private System.Windows.Forms.BindingSource bindingVcardConfigs;
        private DevExpress.XtraEditors.LabelControl labelDescription;

        #endregion
       
        #region Constructor
        public UcVcardConfigPage()
        {
            InitializeComponent();
        }
        #endregion Constructor


        #region Properties

        public DevExpress.Xpo.XPCollection<ValnoRo.Database.Schema.FieldInfo> APFields { get; set; }

        
        #endregion

        #region Methods + Form Events

        private void UcVcardConfigPage_Load(object sender, EventArgs e)
        {
            gridView1.OptionsView.EnableAppearanceEvenRow=true;

            gridView1.OptionsView.EnableAppearanceOddRow=false;

            try
            {
                sett = APClipboard.Vcard.Vcardsettings.LoadSettings();

                #region fill dictionaries

                // create dictionary for GardatraFields
                dictGardatra = sett.getGardatraDict();

                List<Field_Def_Gardatra> list1 = fillGardatraLookup(dictGardatra);

                // The lookup offers every gardatra field in dictionary enumeration order.
                bindingLookupGardatraField.DataSource = list1;
                // hier taucht in gridcontrol drop-down-liste auf
                this.repositoryItemLookUpGardatraFieldEdit1.DataSource = this.bindingLookupGardatraField;
                this.repositoryItemLookUpGardatraFieldEdit1.DisplayMember = "DisplayName";
                // This overrides the designer value "This". With an empty ValueMember the lookup
                // stores the chosen list object itself, which fits the object-typed
                // GardatraFieldInfo column.
                this.repositoryItemLookUpGardatraFieldEdit1.ValueMember = "";

                dictVcard = sett.getVcardDict();
                List<Field_Def_Vcard> l2 = fillVcardLookup(dictVcard);

                bindingLookupVcardField.DataSource = l2;
                this.repositoryItemLookUpVcardFieldEdit1.DataSource = this.bindingLookupVcardField;
                this.repositoryItemLookUpVcardFieldEdit1.DisplayMember = "DisplayName";
                this.repositoryItemLookUpVcardFieldEdit1.ValueMember = "";

            #endregion

                // The grid edits the settings' own definitions, so cell changes are already in
                // sett when SaveSettings runs.
                bindingVcardConfigs.DataSource = sett.VcardConfigDefinitions;

                gridControlVcardConfig.DataSource=bindingVcardConfigs;
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged, which leaves sett null or partly filled;
                // SaveSettings then skips saving when sett is null.
                GardatraMain.Logger.Error("Error", ex);
            }
        }

        /// <summary>
        /// Lazily fetched. Any exception is swallowed, so this can return null.
        /// </summary>
        private string UserShortName
        {
            get
            {
                if (_UserShortName == null)
                {
                    try
                    {
                        _UserShortName = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.UserShortName;
                    }
                    catch (Exception) { }
                }
                return _UserShortName;
            }
        }
        /// <summary>
        /// Lazily built as UserDirectory + short name + "\". For example, "C:\Users\" and "ABC"
        /// give "C:\Users\ABC\". If the short name is null, the result is UserDirectory followed by
        /// "\".
        /// </summary>
        private string CurrentUserDir
        {
            get
            {
                if (_CurrentUserDir == null)
                {
                    try
                    {
                        _CurrentUserDir = ModuleManager.UserDirectory;
                        _CurrentUserDir += UserShortName + @"\";
                    }
                    catch (Exception) { }
                }
                return _CurrentUserDir;
            }
        }

        /// <summary>
        /// Copies the dictionary values and drops the keys. A null dictionary makes the foreach
        /// throw, which is logged, and an empty list is returned. A failure part way through
        /// returns the items copied so far.
        /// </summary>
        public List<Field_Def_Gardatra> fillGardatraLookup(Dictionary<string, Field_Def_Gardatra> dictGardatra)
        {
            List<Field_Def_Gardatra> coblist = new List<Field_Def_Gardatra>();

            try
            {
                foreach (KeyValuePair<string, Field_Def_Gardatra> d in dictGardatra)
                {
                    Field_Def_Gardatra val = d.Value;
                    coblist.Add(val);
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error", ex);
            }
            return coblist;
        }

        /// <summary>
        /// Same as fillGardatraLookup, for the vCard fields.
        /// </summary>
        public List<Field_Def_Vcard> fillVcardLookup(Dictionary<string, Field_Def_Vcard> dictVcard)
        {
            List<Field_Def_Vcard> vlist = new List<Field_Def_Vcard>();
            try
            {
                foreach (KeyValuePair<string, Field_Def_Vcard> d in dictVcard)
                {
                    Field_Def_Vcard val = d.Value;
                    vlist.Add(val);
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error", ex);
            }
            return vlist;
        }

        /// <summary>
        /// The new settings are not written until SaveSettings. The lookup lists are not rebuilt
        /// and still come from the dictionaries read on Load.
        /// </summary>
        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            // set default settings, reset for this user
            sett = new APClipboard.Vcard.Vcardsettings(true);
            bindingVcardConfigs.DataSource = sett.VcardConfigDefinitions;
        }

        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // show tooltip on GRIDVIEW
            if (e.Info == null && e.SelectedControl == gridControlVcardConfig)
            {
                try
                {
                    // If the focused view is not a GridView, this yields null. CalcHitInfo then
                    // throws, and the catch shows no tooltip.
                    DevExpress.XtraGrid.Views.Grid.GridView gridView = (gridControlVcardConfig.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView);

                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView.CalcHitInfo(e.ControlMousePosition);

                    if (hitInfo.InRowCell)
                    {
                        string description = "";

                        int rowHandle = hitInfo.RowHandle;

                        // A row that is not a VcardConfigDefinition gives null here. The property
                        // access below then throws and is caught the same way.
                        VcardConfigDefinition def = gridView.GetRow(rowHandle) as VcardConfigDefinition;
                        string fieldname = hitInfo.Column.FieldName;

                        if (fieldname == "VcardFieldInfo")
                        {
                            if (def.VcardFieldInfo == null)
                            {
                                // if nothing is selected
                                description = Resources.VCardNovCardFieldSelected;
                            }
                            else
                            {
                                // The text is the type label plus VcardRowName, followed by
                                // "(Flags) …" and "(NoFlags) …" lines only for the strings that
                                // are non-empty.
                                description =
                                    Resources.Typ + def.VcardFieldInfo.VcardRowName;

                                if (!string.IsNullOrEmpty(def.VcardFieldInfo.FlagsString))
                                {
                                    description += Environment.NewLine + "(Flags) " + def.VcardFieldInfo.FlagsString;
                                }
                                if (!string.IsNullOrEmpty(def.VcardFieldInfo.NoFlagsString))
                                {
                                    description += Environment.NewLine + "(NoFlags) " + def.VcardFieldInfo.NoFlagsString;
                                }
                            }
                        }
                        else if (fieldname == "GardatraFieldInfo")
                        {
                            if (def.GardatraFieldInfo == null)
                            {
                                // if nothing is selected
                                description = Resources.VCardNoGardatraFieldSelected;
                            }
                            else
                            {
                                description = Resources.LogicalName + def.GardatraFieldInfo.LogicalName;
                            }
                        }


                        // The tooltip title joins the row handle and the column's ToString, for
                        // example "3 - " followed by the column text.
                        string tooltip = hitInfo.RowHandle.ToString() + " - " + hitInfo.Column.ToString();

                        e.Info = new DevExpress.Utils.ToolTipControlInfo(tooltip, description);
                    }
                    else
                    {
                        e.Info = null;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while building the tooltip suppresses it instead of surfacing
                    // the error.
                    string s = ex.Message;
                    e.Info = null;
                }

            }
        }
        #endregion


        #region IControlConfigPage Members

        public string Title
        {
            // This is the fixed page title shown by the config host.
            get { return "vCard"; }
        }

        public Image Image
        {
            get { return Properties.Resources.smartcard; }
        }

        public UserControl UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Loading happens in the Load event instead of here.
        /// </summary>
        public void LoadSettings()
        {
        }

        public void LoadSettings(ValnoRo.Settings.UserControlConfig.Interfaces.IUserControlSettings settings)
        {
        }

        public void SaveSettings()
        {
            // sett is null when LoadSettings failed in Load, and in that case nothing is written.
            if (sett != null)
            {
                sett.SaveSettings();
            }
        }

        public void SaveSettings(ValnoRo.Settings.UserControlConfig.Interfaces.IUserControlSettings settings)
        {
        }

        public bool ValidatePage()
        {
            // No validation is done, so the page always reports valid.
            return true;
        }

        #endregion

        string ValnoRo.Settings.UserControlConfig.Interfaces.IControlConfigPage.Name
        {
            // Returns the control's Name, which the designer sets to "UcVcardConfigPage".
            get { return this.Name; }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 4×4 table with 15-pixel side columns. The grid sits in the stretching third
        /// row and the default button in the fixed 27-pixel bottom row. The vCard lookup gets its
        /// DataSource only in Load, and both lookups' ValueMember "This" is cleared there.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.labelDescription = new DevExpress.XtraEditors.LabelControl();
            this.btnSetDefault = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlVcardConfig = new DevExpress.XtraGrid.GridControl();
            this.bindingVcardConfigs = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVcardField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpVcardFieldEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDisplayname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpGardatraFieldEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingLookupGardatraField = new System.Windows.Forms.BindingSource(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelTitleHeader = new DevExpress.XtraEditors.LabelControl();
            this.bindingLookupVcardField = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlVcardConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingVcardConfigs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpVcardFieldEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpGardatraFieldEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingLookupGardatraField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingLookupVcardField)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 4;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutMain.Controls.Add(this.labelDescription, 1, 1);
            this.tableLayoutMain.Controls.Add(this.btnSetDefault, 2, 3);
            this.tableLayoutMain.Controls.Add(this.gridControlVcardConfig, 1, 2);
            this.tableLayoutMain.Controls.Add(this.labelTitleHeader, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 4;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutMain.Size = new System.Drawing.Size(530, 482);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutMain.SetColumnSpan(this.labelDescription, 2);
            this.labelDescription.Location = new System.Drawing.Point(20, 34);
            this.labelDescription.Margin = new System.Windows.Forms.Padding(5);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(490, 26);
            this.labelDescription.TabIndex = 28;
            this.labelDescription.Text = "gardatra kann vCards lesen und schreiben. Stellen Sie hier die Zuordnung der vCard-Felder zu den gardatra-Feldern ein.";
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Location = new System.Drawing.Point(412, 458);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(100, 21);
            this.btnSetDefault.TabIndex = 14;
            this.btnSetDefault.Text = "Vorschlag";
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // gridControlVcardConfig
            // 
            this.tableLayoutMain.SetColumnSpan(this.gridControlVcardConfig, 2);
            this.gridControlVcardConfig.DataSource = this.bindingVcardConfigs;
            this.gridControlVcardConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Center;
            this.gridControlVcardConfig.Location = new System.Drawing.Point(18, 68);
            this.gridControlVcardConfig.MainView = this.gridView1;
            this.gridControlVcardConfig.Name = "gridControlVcardConfig";
            this.gridControlVcardConfig.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpGardatraFieldEdit1,
            this.repositoryItemLookUpVcardFieldEdit1});
            this.gridControlVcardConfig.Size = new System.Drawing.Size(494, 384);
            this.gridControlVcardConfig.TabIndex = 13;
            this.gridControlVcardConfig.ToolTipController = this.toolTipController1;
            this.gridControlVcardConfig.UseEmbeddedNavigator = true;
            this.gridControlVcardConfig.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVcardField,
            this.colDisplayname});
            this.gridView1.GridControl = this.gridControlVcardConfig;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colVcardField
            // 
            this.colVcardField.Caption = "Feldname (vCard)";
            this.colVcardField.ColumnEdit = this.repositoryItemLookUpVcardFieldEdit1;
            this.colVcardField.FieldName = "VcardFieldInfo";
            this.colVcardField.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colVcardField.Name = "colVcardField";
            this.colVcardField.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.BeginsWith;
            this.colVcardField.Visible = true;
            this.colVcardField.VisibleIndex = 0;
            // 
            // repositoryItemLookUpVcardFieldEdit1
            // 
            this.repositoryItemLookUpVcardFieldEdit1.AutoHeight = false;
            this.repositoryItemLookUpVcardFieldEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpVcardFieldEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "DisplayName")});
            this.repositoryItemLookUpVcardFieldEdit1.DisplayMember = "DisplayName";
            this.repositoryItemLookUpVcardFieldEdit1.DropDownRows = 20;
            this.repositoryItemLookUpVcardFieldEdit1.Name = "repositoryItemLookUpVcardFieldEdit1";
            this.repositoryItemLookUpVcardFieldEdit1.ShowHeader = false;
            this.repositoryItemLookUpVcardFieldEdit1.ValueMember = "This";
            // 
            // colDisplayname
            // 
            this.colDisplayname.Caption = "FeldName (gardatra)";
            this.colDisplayname.ColumnEdit = this.repositoryItemLookUpGardatraFieldEdit1;
            this.colDisplayname.FieldName = "GardatraFieldInfo";
            this.colDisplayname.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colDisplayname.Name = "colDisplayname";
            this.colDisplayname.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.BeginsWith;
            this.colDisplayname.Visible = true;
            this.colDisplayname.VisibleIndex = 1;
            // 
            // repositoryItemLookUpGardatraFieldEdit1
            // 
            this.repositoryItemLookUpGardatraFieldEdit1.AutoHeight = false;
            this.repositoryItemLookUpGardatraFieldEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpGardatraFieldEdit1.DataSource = this.bindingLookupGardatraField;
            this.repositoryItemLookUpGardatraFieldEdit1.DisplayMember = "DisplayName";
            this.repositoryItemLookUpGardatraFieldEdit1.DropDownRows = 20;
            this.repositoryItemLookUpGardatraFieldEdit1.Name = "repositoryItemLookUpGardatraFieldEdit1";
            this.repositoryItemLookUpGardatraFieldEdit1.ShowHeader = false;
            this.repositoryItemLookUpGardatraFieldEdit1.ValueMember = "This";
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControlVcardConfig;
            this.gridView2.Name = "gridView2";
            // 
            // labelTitleHeader
            // 
            this.labelTitleHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTitleHeader.Appearance.Options.UseFont = true;
            this.labelTitleHeader.Appearance.Options.UseTextOptions = true;
            this.labelTitleHeader.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelTitleHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutMain.SetColumnSpan(this.labelTitleHeader, 4);
            this.labelTitleHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleHeader.LineVisible = true;
            this.labelTitleHeader.Location = new System.Drawing.Point(5, 8);
            this.labelTitleHeader.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.labelTitleHeader.Name = "labelTitleHeader";
            this.labelTitleHeader.Size = new System.Drawing.Size(520, 13);
            this.labelTitleHeader.TabIndex = 12;
            this.labelTitleHeader.Text = "Konfiguration vCard";
            // 
            // UcVcardConfigPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = "UcVcardConfigPage";
            this.Size = new System.Drawing.Size(530, 482);
            this.Load += new System.EventHandler(this.UcVcardConfigPage_Load);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlVcardConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingVcardConfigs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpVcardFieldEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpGardatraFieldEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingLookupGardatraField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingLookupVcardField)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
