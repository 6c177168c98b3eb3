/*
 * Collects, in one modal dialog, the choices made for an address: a table template, groups and
 * address type, an owning user, and whether the record is a main or a sub address. The constructor
 * reads the HierarchyMode flags and loads the address-table templates. From these it decides
 * whether any question needs asking at all; if none does, NoDialogNeeded is set and the getters
 * return defaults without reading the controls. On Load the flags choose which panels and buttons
 * are visible, the user list is filled, and ResizeDialog stacks the visible panels and sets the
 * form height. Each accepting button validates the group control, sets _isMainRecord and closes
 * with a DialogResult, which callers read together with the Get properties. Picking a template
 * saves it to the user settings, so the next dialog preselects it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardatra.APUtil;
using ValnoRo;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Schema;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.UserManagement;
using ValnoRo.TableTemplates;
using DevExpress.XtraEditors;
using BririZa.AdressProperties;
using BririZa.Properties;
using System.Collections;
using System.Collections.Generic;


namespace BririZa.AddressHierarchy
{
    public class AddressHierarchyDialog : XtraForm
    {
        /// <summary>
        /// Flag set fixed at construction. Some checks use HasFlag and some use exact equality, so
        /// DialogNeeded alone behaves differently from DialogNeeded combined with other flags.
        /// </summary>
        private readonly HierarchyMode _hierarchyMode;
        private readonly AdressPropDescriptor _descriptor;
        /// <summary>
        /// Set by the constructor when no dialog is needed, and afterwards only by the button
        /// handlers.
        /// </summary>
        private bool _isMainRecord;
        private bool _noDialogNeeded;
        /// <summary>
        /// Holds the "don't use template" resource string at index 0, followed by the loaded
        /// templates. It stays empty when no templates exist or they are suppressed, and that
        /// emptiness hides the template panel and feeds the no-dialog decision.
        /// </summary>
        private readonly ArrayList _bindingList = new ArrayList();
        /// <summary>
        /// Upper bound on visible drop-down rows for the template lookup.
        /// </summary>
        private const int TEMPLATE_ROWCOUNT = 7;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public string GetSelectedGroups
        {
            get
            {
                // Joins the selected group names with semicolons, e.g. groups A and B give "A;B";
                // an empty selection gives an empty string.
                return string.Join(";", groupAssignmentControl1.GetSelectedGroups.ToArray());
            }
        }

        public string GetUserName
        {
            get
            {
                // When no dialog was needed, the combo may never have been filled, so an empty
                // name is returned instead of reading it.
                if (_noDialogNeeded) return string.Empty;
                return (comboUserName.SelectedItem as PrincipalItem).ShortName;
            }
        }


        public string GetTableTemplate
        {
            get
            {
                if (_noDialogNeeded) return string.Empty;
                var selectedItem = lookUpTemplates.EditValue;
                // The placeholder entry is a string, not an AP_TEMPLATE, so choosing it yields an
                // empty string; a real template yields its ID as text.
                if (selectedItem is AP_TEMPLATE) return ((AP_TEMPLATE)selectedItem).ID.ToString();
                return string.Empty;
            }
        }

        public bool IsMainRecord
        {
            get
            {
                return _isMainRecord;
            }
        }

        public bool NoDialogNeeded
        {
            get
            {
                return _noDialogNeeded;
            }
        }

        /// <summary>
        /// Gets the type of the get address.
        /// </summary>
        /// <value>The type of the get address.</value>
        public GroupAssignmentControl.AddressType GetAddressType
        {
            get 
            {
                // Without a dialog the address type defaults to Public.
                if (_noDialogNeeded) return GroupAssignmentControl.AddressType.Public;
                return groupAssignmentControl1.GetAddressType;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddressHierarchyDialog"/> class.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="descriptor">The descriptor.</param>
        public AddressHierarchyDialog(HierarchyMode mode, AdressPropDescriptor descriptor)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Everything below relies on the container, the database and user settings, so it runs
            // only outside the designer.
            if (this.DesignMode == false)
            {
                _noDialogNeeded = false;
                _hierarchyMode = mode;
                _descriptor = descriptor;
                // Obtains and immediately releases the named module before the template bridge is
                // resolved from the container below.
                InitTemplateBridge();
                /////// setup of the template part
                ITableTemplateController controller = GardatraMain.Container.ResolveType<ITableTemplateController>();
                var ttControllerBridge = GardatraMain.Container.ResolveType<ITableTemplateControllerBridge>();
                var tableId = TableInfo.Addresses.ID;
                // With SuppressTemplate nothing is loaded; the null result skips the whole
                // template block and leaves _bindingList empty.
                var allTemplates = _hierarchyMode.HasFlag(HierarchyMode.SuppressTemplate) ? null : controller.GetTemplates(tableId, true);
                if (allTemplates != null && allTemplates.Count > 0)
                {
                    _bindingList.AddRange(allTemplates);
                    // The placeholder goes in after the templates are added, so it always sits
                    // first in the list.
                    _bindingList.Insert(0, Resources.RES_DontUseTemplate);
                    lookUpTemplates.Properties.DataSource = _bindingList;
                    if (ttControllerBridge.UserSettings.LastSelectedTemplates.ContainsKey(tableId))
                    {
                        // Looks for the template whose ID matches the one stored for the address
                        // table. If that template no longer exists, nothing matches and the
                        // fallback below picks the placeholder.
                        var resultX = _bindingList.Cast<object>().Where(templ => templ is AP_TEMPLATE && (templ as AP_TEMPLATE).ID.Equals(ttControllerBridge.UserSettings.LastSelectedTemplates[tableId]));
                        // Materialized once so that Any and First do not enumerate the query
                        // twice.
                        var enumerable = resultX as IList<object> ?? resultX.ToList();
                        if (enumerable.Any())
                        {
                            lookUpTemplates.EditValue = enumerable.First();
                        }
                    }
                    // The list always holds at least the placeholder here, so an unset value falls
                    // back to "don't use template".
                    if (lookUpTemplates.EditValue == null && _bindingList.Count >= 1)
                    {
                        lookUpTemplates.EditValue = _bindingList[0];
                    }
                    // E.g. 3 templates plus the placeholder give 4 rows, while 10 templates plus
                    // the placeholder are capped at 7.
                    lookUpTemplates.Properties.DropDownRows = Math.Min(TEMPLATE_ROWCOUNT, _bindingList.Count);
                }
                ////////end of
                bool isGroupMode = _hierarchyMode != HierarchyMode.DialogNeeded &&
                                   _hierarchyMode != 0;
                // Export mode never counts as group mode, even when other flags are set.
                if (_hierarchyMode.HasFlag(HierarchyMode.ExportContact))
                {
                    isGroupMode = false;
                }
                bool isAddHierarchyMode = _hierarchyMode.HasFlag(HierarchyMode.DialogNeeded);
                bool isAddUnique = _hierarchyMode.HasFlag(HierarchyMode.InfoNeeded) &&
                                   !string.IsNullOrEmpty(descriptor.AdressDisplayString);

                // The dialog is skipped only when all four conditions hold. Example:
                // ExportContact|Element with no templates, no DialogNeeded and no InfoNeeded is
                // skipped and is treated as a main record regardless of Element.
                if (!isGroupMode && _bindingList.Count == 0 && !isAddHierarchyMode && !isAddUnique)
                {
                    _isMainRecord = true;
                    _noDialogNeeded = true;
                }
            }
        }

        #region overwritten methods

        /// <summary>
        /// Processes Windows messages.
        /// </summary>
        /// <param name="m">The Windows <see cref="T:System.Windows.Forms.Message" /> to process.</param>
        protected override void WndProc(ref Message m)
        {
            // HelpManager sees each message first; when it handles one, base processing is
            // skipped. In the designer, messages always go straight to the base.
            if (DesignMode || !HelpManager.WndProc(ref m, this))
            {
                base.WndProc(ref m);
            }
        }
        #endregion

        #region events

        private void AddressHierarchyDialog_Load(object sender, EventArgs e)
        {
            // With the DialogNeeded flag the group panel is shown, and the group control is
            // initialised from the descriptor.
            if (_hierarchyMode.HasFlag(HierarchyMode.DialogNeeded))
            {
                groupAssignmentControl1.Init(_descriptor);
                panelGroupings.Visible = true;
                using (var g = CreateGraphics())
                {
                    // On screens above 100 DPI the group control is widened by 64 pixels; at the
                    // standard 96 DPI it keeps its designed width.
                    if (g.DpiX > 100)
                    {
                        groupAssignmentControl1.Width += 64;
                    }
                }
                // Exact match: only when DialogNeeded is the sole flag does a single OK button
                // replace the main/sub choice and become the Enter key target.
                if (_hierarchyMode == HierarchyMode.DialogNeeded)
                {
                    buttonMainAddress.Visible = false;
                    buttonSubAddress.Visible = false;
                    buttonOK.Visible = true;
                    AcceptButton = buttonOK;
                }
            }
            if (_hierarchyMode.HasFlag(HierarchyMode.InfoNeeded))
            {
                var pd = GardatraMain.Container.ResolveType<IPermissionController>();
                // The main-address button depends on a permission check; the sub-address button
                // keeps its designed visibility.
                buttonMainAddress.Visible = pd.IsCommandVisible("45188");
                txtAddressString.Text = _descriptor.AdressDisplayString;
                panelHierarchy.Visible = true;
            }
            // This runs after the InfoNeeded block, so its button settings override the ones made
            // there.
            if (_hierarchyMode.HasFlag(HierarchyMode.ExportContact))
            {
                buttonMainAddress.Visible = buttonSubAddress.Visible = false;
                buttonOK.Visible = true;
                AcceptButton = buttonOK;
                // The hierarchy panel, title and label text all follow the Element flag, choosing
                // between sub-address and main-address wording.
                panelHierarchy.Visible = _hierarchyMode.HasFlag(HierarchyMode.Element);

                Text = _hierarchyMode.HasFlag(HierarchyMode.Element) ? Resources.AddressHierarchyDialogNewSubAddress : Resources.AddressHierarchyDialogNewMainAddress;
                labelControl3.Text = string.Format(Resources.AddressHierarchyDialogLabel,
                                                   _hierarchyMode.HasFlag(HierarchyMode.Element)
                                                       ? Resources.AddressHierarchyDialogSubAddress
                                                       : Resources.AddressHierarchyDialogMainAddress);
            }
            // Exact match on None gives the plain OK/Cancel layout.
            if (_hierarchyMode == HierarchyMode.None)
            {
                buttonMainAddress.Visible = false;
                buttonSubAddress.Visible = false;
                buttonOK.Visible = true;
                AcceptButton = buttonOK;
            }
            FillUserList();

            // Runs last because it positions panels according to the visibility set above.
            ResizeDialog();
        }

        private void buttonMainAddress_Click(object sender, EventArgs e)
        {
            // A failed validation leaves the dialog open with no result set.
            if (!groupAssignmentControl1.Validate()) return;
            _isMainRecord = true;
            DialogResult = DialogResult.OK;
            Close();
        }
        
        private void buttonSubAddress_Click(object sender, EventArgs e)
        {
            if (!groupAssignmentControl1.Validate()) return;
            _isMainRecord = false;
            DialogResult = DialogResult.OK;
            Close();
        }
        
        private void buttonCancle_Click(object sender, EventArgs e)
        {
            // Cancel always clears the main-record flag.
            _isMainRecord = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!groupAssignmentControl1.Validate()) return;
            // OK decides the hierarchy from the mode: Element means sub address, anything else
            // means main address.
            _isMainRecord = !_hierarchyMode.HasFlag(HierarchyMode.Element);
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region Methoden

        /// <summary>
        /// persist the last selected template of the address table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lookUpTemplates_EditValueChanged(object sender, EventArgs e)
        {
            // Also fires when the constructor preselects a value, so the preselection is written
            // back and saved as well.
            var ttControllerBridge = GardatraMain.Container.ResolveType<ITableTemplateControllerBridge>();
            if (lookUpTemplates.EditValue is AP_TEMPLATE)
            {
                // A real template is stored under its own TableID. Choosing the placeholder
                // removes the address-table entry, so next time the placeholder is preselected.
                ttControllerBridge.UserSettings.LastSelectedTemplates[(lookUpTemplates.EditValue as  AP_TEMPLATE).TableID] = (lookUpTemplates.EditValue as  AP_TEMPLATE).ID;
            }else
            {
                ttControllerBridge.UserSettings.LastSelectedTemplates.Remove(TableInfo.Addresses.ID);
            }
            // Settings are saved on every change, not when the dialog closes.
            ttControllerBridge.UserSettings.Save();
        }

        /// <summary>
        /// resize form according to the settings
        /// </summary>
        private void ResizeDialog()
        {
            // no templates are available for this module
            if (_bindingList.Count == 0)
            {
                panelTemplates.Visible = false;
                panelHierarchy.Location = new Point(panelHierarchy.Left, panelGroupings.Top - panelTemplates.Top);
                // With no templates, the group panel moves into the template panel's slot and the
                // form loses that panel's height.
                panelGroupings.Location = new Point(panelGroupings.Left, panelTemplates.Top);
                Height -= panelTemplates.Height;
            }

            if (_hierarchyMode.HasFlag(HierarchyMode.DialogNeeded))
            {
                // Stacks the user panel 5 px below the group control, grows the group panel to
                // enclose it, then places the hierarchy panel 5 px below that.
                panelUserName.Location = new Point(panelUserName.Left, groupAssignmentControl1.Top + groupAssignmentControl1.Height + 5);
                panelGroupings.Size = new Size(panelGroupings.Width, panelUserName.Top + panelUserName.Height + 5);
                panelHierarchy.Location = new Point(panelHierarchy.Left, panelGroupings.Top + panelGroupings.Height + 5);
            }
            else if (panelTemplates.Visible)
            {
                // Fixed tops: 42 px leaves room for the template row, and 12 px is used when that
                // row is hidden.
                panelHierarchy.Location = new Point(panelHierarchy.Left, 42);
            }
            else
            {
                panelHierarchy.Location = new Point(panelHierarchy.Left, 12);
            }
            // The height is the bottom of the last relevant panel plus 105 px, e.g. a panel at top
            // 12 with height 200 gives 317.
            if (_hierarchyMode == HierarchyMode.DialogNeeded)
            {
                Size = new Size(Width, panelGroupings.Top + panelGroupings.Height + 105);
            } else
            {
                Size = new Size(Width, panelHierarchy.Top + panelHierarchy.Height + 105);
            }
        }

        private void FillUserList()
        {
            // Batching the item changes avoids a repaint for each added user.
            comboUserName.Properties.Items.BeginUpdate();
            comboUserName.Properties.Items.Clear();
            PrincipalItem currentItem = null;
            var m = GardatraMain.Container.ResolveType<IUserManagement>();
            var currentUser = m.CurrentUser;
            foreach (IPrincipalUser item in m.Users)
            {
                var itemPrincipal = new PrincipalItem(item);
                comboUserName.Properties.Items.Add(itemPrincipal);
                // The current user is matched by reference against the entries in the user list.
                if (item == currentUser)
                    currentItem = itemPrincipal;
            }
            comboUserName.Properties.Items.EndUpdate();
            if (currentItem != null)
            {
                comboUserName.SelectedItem = currentItem;
            }
            else
            {
                // Without a match in the list, the first user is preselected.
                comboUserName.SelectedIndex = 0;
            }
        }

        private void InitTemplateBridge()
        {
            // Looks up the template bridge command-handler module by name and releases it right
            // away.
            APModules.SafeRelease(APModules.GetModule(null, "Gardatra.TableTemplateBridge.CommandHandler"));
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container along with the form.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressHierarchyDialog));
            this.panelGroupings = new DevExpress.XtraEditors.PanelControl();
            this.panelUserName = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboUserName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonCancle = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMainAddress = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSubAddress = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.panelHierarchy = new DevExpress.XtraEditors.PanelControl();
            this.txtAddressString = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelTemplates = new DevExpress.XtraEditors.PanelControl();
            this.lookUpTemplates = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupAssignmentControl1 = new BririZa.AdressProperties.GroupAssignmentControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelGroupings)).BeginInit();
            this.panelGroupings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelUserName)).BeginInit();
            this.panelUserName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHierarchy)).BeginInit();
            this.panelHierarchy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTemplates)).BeginInit();
            this.panelTemplates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpTemplates.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelGroupings
            // 
            resources.ApplyResources(this.panelGroupings, "panelGroupings");
            this.panelGroupings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelGroupings.Controls.Add(this.groupAssignmentControl1);
            this.panelGroupings.Controls.Add(this.panelUserName);
            this.panelGroupings.Controls.Add(this.labelControl1);
            this.panelGroupings.Name = "panelGroupings";
            // 
            // panelUserName
            // 
            this.panelUserName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUserName.Controls.Add(this.labelControl2);
            this.panelUserName.Controls.Add(this.comboUserName);
            resources.ApplyResources(this.panelUserName, "panelUserName");
            this.panelUserName.Name = "panelUserName";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // comboUserName
            // 
            resources.ApplyResources(this.comboUserName, "comboUserName");
            this.comboUserName.Name = "comboUserName";
            this.comboUserName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboUserName.Properties.Buttons"))))});
            this.comboUserName.Properties.DropDownRows = 20;
            this.comboUserName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.LineVisible = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // buttonCancle
            // 
            resources.ApplyResources(this.buttonCancle, "buttonCancle");
            this.buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancle.Name = "buttonCancle";
            this.buttonCancle.Click += new System.EventHandler(this.buttonCancle_Click);
            // 
            // buttonMainAddress
            // 
            resources.ApplyResources(this.buttonMainAddress, "buttonMainAddress");
            this.buttonMainAddress.Name = "buttonMainAddress";
            this.buttonMainAddress.Click += new System.EventHandler(this.buttonMainAddress_Click);
            // 
            // buttonSubAddress
            // 
            resources.ApplyResources(this.buttonSubAddress, "buttonSubAddress");
            this.buttonSubAddress.Name = "buttonSubAddress";
            this.buttonSubAddress.Click += new System.EventHandler(this.buttonSubAddress_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelHierarchy
            // 
            this.panelHierarchy.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelHierarchy.Controls.Add(this.txtAddressString);
            this.panelHierarchy.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.panelHierarchy, "panelHierarchy");
            this.panelHierarchy.Name = "panelHierarchy";
            // 
            // txtAddressString
            // 
            resources.ApplyResources(this.txtAddressString, "txtAddressString");
            this.txtAddressString.Name = "txtAddressString";
            this.txtAddressString.Properties.ReadOnly = true;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // panelTemplates
            // 
            this.panelTemplates.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTemplates.Controls.Add(this.lookUpTemplates);
            this.panelTemplates.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.panelTemplates, "panelTemplates");
            this.panelTemplates.Name = "panelTemplates";
            // 
            // lookUpTemplates
            // 
            resources.ApplyResources(this.lookUpTemplates, "lookUpTemplates");
            this.lookUpTemplates.Name = "lookUpTemplates";
            this.lookUpTemplates.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpTemplates.Properties.Buttons"))))});
            this.lookUpTemplates.Properties.DropDownRows = 20;
            this.lookUpTemplates.Properties.ShowFooter = false;
            this.lookUpTemplates.Properties.ShowHeader = false;
            this.lookUpTemplates.Properties.ShowLines = false;
            this.lookUpTemplates.EditValueChanged += new System.EventHandler(this.lookUpTemplates_EditValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // groupAssignmentControl1
            // 
            resources.ApplyResources(this.groupAssignmentControl1, "groupAssignmentControl1");
            this.groupAssignmentControl1.Name = "groupAssignmentControl1";
            // 
            // AddressHierarchyDialog
            // 
            this.AcceptButton = this.buttonMainAddress;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancle;
            this.Controls.Add(this.panelTemplates);
            this.Controls.Add(this.panelHierarchy);
            this.Controls.Add(this.buttonSubAddress);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonMainAddress);
            this.Controls.Add(this.buttonCancle);
            this.Controls.Add(this.panelGroupings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddressHierarchyDialog";
            this.Load += new System.EventHandler(this.AddressHierarchyDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelGroupings)).EndInit();
            this.panelGroupings.ResumeLayout(false);
            this.panelGroupings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelUserName)).EndInit();
            this.panelUserName.ResumeLayout(false);
            this.panelUserName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHierarchy)).EndInit();
            this.panelHierarchy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTemplates)).EndInit();
            this.panelTemplates.ResumeLayout(false);
            this.panelTemplates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpTemplates.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelGroupings;
        private DevExpress.XtraEditors.SimpleButton buttonCancle;
        private DevExpress.XtraEditors.SimpleButton buttonMainAddress;
        private DevExpress.XtraEditors.SimpleButton buttonSubAddress;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelHierarchy;
        private DevExpress.XtraEditors.TextEdit txtAddressString;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl panelUserName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboUserName;
        private PanelControl panelTemplates;
        private LabelControl labelControl4;
        private LookUpEdit lookUpTemplates;
        private GroupAssignmentControl groupAssignmentControl1;
    }
}
