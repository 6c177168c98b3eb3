/*
 * A DevExpress dialog that edits a list of mappings, each row pairing a Gardatra field with a
 * vCard field. On Load it reads a Vcardsettings object, turns its two field dictionaries into
 * lists for two grid lookup editors, and binds the grid to that object's VcardConfigDefinitions.
 * Grid edits go into the rows of the shared `sett` object; Save persists that object and Set
 * Default swaps in a new Vcardsettings(true) and rebinds the grid. A tooltip handler describes the
 * field chosen in the hovered cell, and F1 or the title-bar help button opens the help topic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using log4net;
using ValnoRo;
using ValnoRo.Help.Interfaces;
using APClipboard.Vcard;
using ValnoRo.Database.Schema;
using DevExpress.XtraGrid.Views.Grid;
using static Gardatra.APUtil.APModules;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils;

namespace Gardatra.BririZa.Vcard
{
    public class DlgVcardConfig : XtraForm
    {
        public DevExpress.Xpo.XPCollection<ValnoRo.Database.Schema.FieldInfo> APFields { get; set; }

        /// <summary>
        /// Shared by Load, Set Default and Save; it stays null if LoadSettings throws, which is why
        /// Save checks it.
        /// </summary>
        private Vcardsettings sett;        

        /// <summary>
        /// Filled on Load; their values, in enumeration order, become the two lookup lists.
        /// </summary>
        public Dictionary<string, Field_Def_Gardatra> dictGardatra;
        public Dictionary<string, Field_Def_Vcard> dictVcard;

        /// <summary>
        /// Static caches shared by every instance of the dialog; null means not resolved yet, so a
        /// failed lookup is retried on the next get.
        /// </summary>
        private static string _UserShortName;
        private static string _CurrentUserDir;

        
        public DlgVcardConfig()
        {
            InitializeComponent();
        }

        #region Form Event Handlers
        
        /// <summary>
        /// Any exception during setup is logged and the dialog still opens, bound only as far as
        /// the steps got before the failure.
        /// </summary>
        private void DlgVcardConfig_Load(object sender, EventArgs e)
        {
            gridView1.OptionsView.EnableAppearanceEvenRow = true;
            gridView1.OptionsView.EnableAppearanceOddRow = false;


            try
            {
                // Must come first: both dictionaries and the grid rows are read from this settings
                // object.
                sett                = Vcardsettings.LoadSettings();

                dictGardatra           = sett.getGardatraDict();
                var listCobrafields = fillGardatraLookup(dictGardatra);

                bindingLookupGardatraField.DataSource   = listCobrafields;
                repositoryItemLookUpGardatraFieldEdit1.DataSource   = bindingLookupGardatraField;
                repositoryItemLookUpGardatraFieldEdit1.DisplayMember = "DisplayName";
                // An empty ValueMember makes the lookup edit value the list object itself,
                // overriding the designer's "This"; the grid column is bound to
                // VcardConfigDefinition.GardatraFieldInfo, an object, not a key.
                repositoryItemLookUpGardatraFieldEdit1.ValueMember   = "";

                dictVcard = sett.getVcardDict();
                var listvcardfields = fillVcardLookup(dictVcard);

                bindingLookupVcardField.DataSource    = listvcardfields;
                repositoryItemLookUpVcardFieldEdit1.DataSource    = bindingLookupVcardField;
                repositoryItemLookUpVcardFieldEdit1.DisplayMember = "DisplayName";
                // Same as the Gardatra lookup: the selected Field_Def_Vcard object itself becomes the
                // cell value for VcardFieldInfo.
                repositoryItemLookUpVcardFieldEdit1.ValueMember   = "";

                // Binding the grid to the settings' own collection means cell edits change the
                // objects that SaveSettings later writes.
                bindingVcardConfigs.DataSource = sett.VcardConfigDefinitions;
                gridControlVcardConfig.DataSource = bindingVcardConfigs;
            }
            catch (System.Exception err)
            {
                GardatraMain.Logger.Error("Error", err);
            }
            

        }

        
        #endregion

        #region Properties
        /// <summary>
        /// Lazily reads the short name once; if the unit of work throws, the exception is swallowed
        /// and null is returned.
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
                    catch (Exception)
                    {
                    };
                }
                return _UserShortName;
            }
        }

        /// <summary>
        /// Builds the user directory plus short name plus a backslash, e.g. UserDirectory "C:\U\"
        /// and short name "ab" give "C:\U\ab\"; a null short name concatenates as empty, giving
        /// "C:\U\\".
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
                        _CurrentUserDir = _CurrentUserDir + UserShortName + @"\";

                        string commonProgFiles = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonProgramFiles);
                        string dataDir = ModuleManager.DataDirectory;
                    }
                    catch (Exception)
                    {
                    };
                }
                return _CurrentUserDir;
            }
        }
        #endregion

        /// <summary>
        /// Copies the dictionary values into a new list, keys dropped; an empty dictionary yields
        /// an empty list, and a null one throws inside the try, is logged and also yields an empty
        /// list.
        /// </summary>
        public List<Field_Def_Gardatra> fillGardatraLookup(Dictionary<string, Field_Def_Gardatra> dictGardatra)
        {

            List<Field_Def_Gardatra> FieldList = new List<Field_Def_Gardatra>();
            try
            {
                foreach (System.Collections.Generic.KeyValuePair<string, Field_Def_Gardatra> entry in dictGardatra)
                {
                    Field_Def_Gardatra fld = entry.Value;
                    FieldList.Add(entry.Value);
                }
            }
            catch (System.Exception err)
            {                
                GardatraMain.Logger.Error("Error", err);                
            }
            return FieldList;
        }

        /// <summary>
        /// Same as fillGardatraLookup for vCard field definitions.
        /// </summary>
        public List<Field_Def_Vcard> fillVcardLookup(Dictionary<string, Field_Def_Vcard> dictVcard)
        {
            List<Field_Def_Vcard> FieldList = new List<Field_Def_Vcard>();
            try
            {
                foreach (System.Collections.Generic.KeyValuePair<string, Field_Def_Vcard> entry in dictVcard)
                {
                    Field_Def_Vcard fld = entry.Value;
                    FieldList.Add(entry.Value);
                }
            }
            catch (System.Exception err)
            {
                GardatraMain.Logger.Error("Error", err);
            }
            return FieldList;
        }

        /// <summary>
        /// Only the grid is rebound; the lookup lists still come from the dictionaries read on
        /// Load, and nothing is written until Save.
        /// </summary>
        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            sett = new Vcardsettings(true);
            bindingVcardConfigs.DataSource = sett.VcardConfigDefinitions;
        }



        /// <summary>
        /// Saves whatever `sett` currently holds, including a Set Default replacement, then closes
        /// the modal dialog.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (sett != null)
                sett.SaveSettings();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }



        /// <summary>
        /// Closes the dialog without calling SaveSettings; edits made in the grid remain in the
        /// in-memory `sett` object.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }


        /// <summary>
        /// Only acts when no tooltip is set yet and the mouse is over the grid; a hit outside a row
        /// cell clears the tooltip. The title is the row handle and column, the text depends on the
        /// column: for VcardFieldInfo "Typ: " plus the row name and optional Flags and NoFlags
        /// lines, for GardatraFieldInfo the LogicalName, and empty for any other column.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.Info == null && e.SelectedControl == gridControlVcardConfig)
            {
                try 
                {
                    // A non-GridView focused view gives null here; the resulting exception is
                    // caught below and clears the tooltip.
                    GridView view = gridControlVcardConfig.FocusedView as GridView;
                    GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);

                    if (info.InRowCell)
                    {
                        string text = "";
                        int rowHandle = info.RowHandle;
                        // A handle without a VcardConfigDefinition makes `card` null, which also
                        // ends in the catch branch.
                        VcardConfigDefinition card = view.GetRow(rowHandle) as VcardConfigDefinition;
                        string curField = info.Column.FieldName;
                        Type curType = info.Column.ColumnType;

                        if (curField == "VcardFieldInfo")
                        {
                            if (card.VcardFieldInfo == null)
                            {
                                text = "Kein Vcardfeld gewählt";
                            }
                            else
                            {
                                text = "Typ: " + card.VcardFieldInfo.VcardRowName;
                                if (!string.IsNullOrEmpty(card.VcardFieldInfo.FlagsString))
                                    text = text + Environment.NewLine + "(Flags) "   + card.VcardFieldInfo.FlagsString;
                                if (!string.IsNullOrEmpty(card.VcardFieldInfo.NoFlagsString))
                                    text = text + Environment.NewLine + "(NoFlags) " + card.VcardFieldInfo.NoFlagsString;
                            }
                        }
                        else if (curField == "GardatraFieldInfo")
                        {
                            if (card.GardatraFieldInfo == null)
                            {
                                text = "Kein gardatra Feld gewählt";
                            }
                            else
                            {
                                text = "LogicalName: " + card.GardatraFieldInfo.LogicalName;
                            }
                        }

                        string text2 = info.RowHandle.ToString()+" - " + info.Column;
                        e.Info = new DevExpress.Utils.ToolTipControlInfo(text2, text);

                    }
                    else
                    {
                        e.Info = null;
                        return;
                    }

                }
                catch (System.Exception err)                
                {
                    string log = err.Message;
                    e.Info = null;
                }
            }
        }

        /// <summary>
        /// Resolves the help manager from the container and opens the "VCARDCONFIGURATION" topic of
        /// this assembly; if no manager is registered, nothing happens.
        /// </summary>
        private void gardatraHelpManager()
        {
            IGardatraHelpManager helpManger = GardatraMain.Container.ResolveType<IGardatraHelpManager>();
            if (helpManger != null)
            {
                helpManger.CallHelp((System.Reflection.Assembly.GetAssembly(this.GetType()).GetName().Name), "VCARDCONFIGURATION");
            }
        }
        /// <summary>
        /// F1 on the dialog goes to the same help topic as the title-bar help button.
        /// </summary>
        private void DlgVcardConfig_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            gardatraHelpManager();
        }

        /// <summary>
        /// Setting Cancel stops WinForms from switching into its question-mark context-help mode,
        /// so the click only opens the help topic.
        /// </summary>
        private void DlgVcardConfig_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            gardatraHelpManager();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl panelControlGrid;
        private DevExpress.XtraEditors.PanelControl panelControlButtons;
        private DevExpress.XtraGrid.GridControl gridControlVcardConfig;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.BindingSource bindingVcardConfigs;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnSetDefault;
        private DevExpress.XtraGrid.Columns.GridColumn colVcardField;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayname;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpGardatraFieldEdit1;
        private System.Windows.Forms.BindingSource bindingLookupGardatraField;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpVcardFieldEdit1;
        private System.Windows.Forms.BindingSource bindingLookupVcardField;
        private DevExpress.Utils.ToolTipController toolTipController1;

        /// <summary>
        /// Disposing `components` releases the binding sources and the tooltip controller created
        /// with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets ValueMember "This" on both lookups and gives only the Gardatra lookup
        /// a data source; Load overrides these. Save is the AcceptButton and Cancel the
        /// CancelButton, so Enter triggers Save and Escape triggers Cancel's click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgVcardConfig));
            this.panelControlGrid = new DevExpress.XtraEditors.PanelControl();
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
            this.panelControlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnSetDefault = new DevExpress.XtraEditors.SimpleButton();
            this.bindingLookupVcardField = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlGrid)).BeginInit();
            this.panelControlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlVcardConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingVcardConfigs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpVcardFieldEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpGardatraFieldEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingLookupGardatraField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).BeginInit();
            this.panelControlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingLookupVcardField)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlGrid
            // 
            this.panelControlGrid.Controls.Add(this.gridControlVcardConfig);
            resources.ApplyResources(this.panelControlGrid, "panelControlGrid");
            this.panelControlGrid.Name = "panelControlGrid";
            // 
            // gridControlVcardConfig
            // 
            this.gridControlVcardConfig.DataSource = this.bindingVcardConfigs;
            resources.ApplyResources(this.gridControlVcardConfig, "gridControlVcardConfig");
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridControlVcardConfig.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlVcardConfig.EmbeddedNavigator.TextLocation")));
            this.gridControlVcardConfig.MainView = this.gridView1;
            this.gridControlVcardConfig.Name = "gridControlVcardConfig";
            this.gridControlVcardConfig.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpGardatraFieldEdit1,
            this.repositoryItemLookUpVcardFieldEdit1});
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
            resources.ApplyResources(this.colVcardField, "colVcardField");
            this.colVcardField.ColumnEdit = this.repositoryItemLookUpVcardFieldEdit1;
            this.colVcardField.FieldName = "VcardFieldInfo";
            this.colVcardField.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colVcardField.Name = "colVcardField";
            this.colVcardField.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.BeginsWith;
            // 
            // repositoryItemLookUpVcardFieldEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookUpVcardFieldEdit1, "repositoryItemLookUpVcardFieldEdit1");
            this.repositoryItemLookUpVcardFieldEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpVcardFieldEdit1.Buttons"))))});
            this.repositoryItemLookUpVcardFieldEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpVcardFieldEdit1.Columns"), resources.GetString("repositoryItemLookUpVcardFieldEdit1.Columns1"))});
            this.repositoryItemLookUpVcardFieldEdit1.DisplayMember = "DisplayName";
            this.repositoryItemLookUpVcardFieldEdit1.DropDownRows = 20;
            this.repositoryItemLookUpVcardFieldEdit1.Name = "repositoryItemLookUpVcardFieldEdit1";
            this.repositoryItemLookUpVcardFieldEdit1.ShowHeader = false;
            this.repositoryItemLookUpVcardFieldEdit1.ValueMember = "This";
            // 
            // colDisplayname
            // 
            resources.ApplyResources(this.colDisplayname, "colDisplayname");
            this.colDisplayname.ColumnEdit = this.repositoryItemLookUpGardatraFieldEdit1;
            this.colDisplayname.FieldName = "GardatraFieldInfo";
            this.colDisplayname.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colDisplayname.Name = "colDisplayname";
            this.colDisplayname.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.BeginsWith;
            // 
            // repositoryItemLookUpGardatraFieldEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookUpGardatraFieldEdit1, "repositoryItemLookUpGardatraFieldEdit1");
            this.repositoryItemLookUpGardatraFieldEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpGardatraFieldEdit1.Buttons"))))});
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
            // panelControlButtons
            // 
            this.panelControlButtons.Controls.Add(this.btnCancel);
            this.panelControlButtons.Controls.Add(this.btnSave);
            this.panelControlButtons.Controls.Add(this.btnSetDefault);
            resources.ApplyResources(this.panelControlButtons, "panelControlButtons");
            this.panelControlButtons.Name = "panelControlButtons";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSetDefault
            // 
            resources.ApplyResources(this.btnSetDefault, "btnSetDefault");
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // DlgVcardConfig
            // 
            this.AcceptButton = this.btnSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelControlButtons);
            this.Controls.Add(this.panelControlGrid);
            this.HelpButton = true;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgVcardConfig";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgVcardConfig_HelpButtonClicked);
            this.Load += new System.EventHandler(this.DlgVcardConfig_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DlgVcardConfig_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlGrid)).EndInit();
            this.panelControlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlVcardConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingVcardConfigs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpVcardFieldEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpGardatraFieldEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingLookupGardatraField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).EndInit();
            this.panelControlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingLookupVcardField)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
