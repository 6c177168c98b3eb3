/*
 * Shows an address's display string and current owner and lets the user change its group
 * assignment, owner and access-rights option, writing the choices back into the
 * AdressPropDescriptor passed to the constructor. On Load the form checks permissions, initialises
 * the group assignment control, builds a cache of all users and then fills the owner fields, in
 * that order, because the owner lookup reads both the cache and the group selection. Every
 * GroupChanged event refills the owner combo box. OK copies the choices into the descriptor and
 * closes with DialogResult.OK; Cancel leaves the descriptor untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using ValnoRo;
using ValnoRo.Help.Interfaces;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.Settings.Interfaces;
using ValnoRo.UserManagement;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using BririZa.AdressProperties;


namespace BririZa
{
    /// <summary> Dialog for querying and modification of address data. </summary>
    /// <remarks>
    ///     - Event handlers for Load, HelpButtonClicked and HelpRequested are required by the designer.
    /// </remarks>
    public class DlgAddressProp : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Starts true and is set to false as the last step of Load.
        /// </summary>
        public bool InitRunning = true;
        /// <summary>
        /// Maps each user short name to the single PrincipalItem for that user. The owner combo box
        /// and tbOwner share these instances, so a selection can be matched by reference.
        /// </summary>
        private Dictionary<string, PrincipalItem> _allUserMap;
        /// <summary>
        /// Every user from user management in enumeration order, one item per short name. It is
        /// used when no group filter applies.
        /// </summary>
        private List<PrincipalItem> _allUsers;
        /// <summary>
        /// Localized first entry of the owner combo box. It is a plain string, so choosing it never
        /// counts as a PrincipalItem selection in OnBtnOkClick.
        /// </summary>
        private string _keepUnchanged;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit tbAddress;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit tbOwner;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private ComboBoxEditExt cbOwner;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private GroupAssignmentControl groupAssignmentControl1;

        /// <summary>
        /// Carries the input state (current owner, groups, flags) in and the user's choices
        /// (NewOwner, Groups, IsPrivate, ChangeOnQuery) out.
        /// </summary>
        public AdressPropDescriptor Descriptor { get; }

        #region constructors

        public DlgAddressProp(AdressPropDescriptor descriptor)
        {
            Descriptor = descriptor;

            InitializeComponent();
        }

        public DlgAddressProp()
        {
        }

        #endregion

        #region privat functions

        /// <summary>
        /// Puts the current owner into the read-only tbOwner field. A failed or throwing lookup
        /// falls back to a new PrincipalItem built from the raw short name. A found user is taken
        /// from _allUserMap, so FillUserList must run first.
        /// </summary>
        private void FillOwner(IUserManagement um)
        {
            if (!string.IsNullOrEmpty(Descriptor.CurrentOwner))
            {
                IPrincipal principal = null;
                try
                {
                    principal = um.FindUser(Descriptor.CurrentOwner, PrincipalFindOptions.FindByShortname);
                }
                catch
                {
                    // ignored
                }

                tbOwner.EditValue = principal == null
                    ? new PrincipalItem(Descriptor.CurrentOwner)
                    : _allUserMap[principal.Shortname];
            }

            // Runs even when there is no current owner, so the combo box is always populated.
            FillOwnerGroups();
        }

        /// <summary>
        /// Rebuilds the owner combo box and keeps the previous PrincipalItem selection where
        /// possible.
        /// </summary>
        private void FillOwnerGroups()
        {
            var selectedItem = cbOwner.SelectedItem as PrincipalItem;

            // Fill combo box
            var um = GardatraMain.Container.ResolveType<IUserManagement>();

            // With a group address and at least one selected group, only members of those groups
            // are offered. For example, groups A (x, y) and B (y, z) give the entries
            // keep-unchanged, x, y, z.
            if (groupAssignmentControl1.GetAddressType == GroupAssignmentControl.AddressType.Group &&
                groupAssignmentControl1.GetSelectedGroups.Count > 0)
            {
                cbOwner.Properties.Items.Clear();
                cbOwner.Properties.Items.Add(_keepUnchanged);
                // Defaults to keep-unchanged; it is replaced below only if the previously selected
                // user is still a member.
                cbOwner.SelectedIndex = 0;

                var tmp = new List<string>();

                foreach (var iGroup in groupAssignmentControl1.GetSelectedGroups)
                {
                    var group = um.FindGroup(iGroup, PrincipalFindOptions.FindByShortname);
                    // Group names that cannot be resolved are skipped silently.
                    if (null == group)
                    {
                        continue;
                    }

                    foreach (var user in group.Users)
                    {
                        // Deduplicates users who belong to several selected groups.
                        if (tmp.Contains(user.Shortname))
                        {
                            continue;
                        }

                        if (user is User {Deleted: true})
                        {
                            continue;
                        }

                        tmp.Add(user.Shortname);
                        // Uses the cached instance so the reference comparison below can match the
                        // earlier selection.
                        var item = _allUserMap[user.Shortname];
                        cbOwner.Properties.Items.Add(item);
                        if (item == selectedItem)
                        {
                            cbOwner.SelectedItem = item;
                        }
                    }
                }
            }
            else
            {
                cbOwner.Properties.Items.Clear();
                cbOwner.Properties.Items.Add(_keepUnchanged);
                cbOwner.Properties.Items.AddRange(_allUsers);

                if (selectedItem == null)
                {
                    cbOwner.SelectedIndex = 0;
                }
                else
                {
                    cbOwner.SelectedItem = selectedItem;
                }
            }
        }

        /// <summary>
        /// Rebuilds both user caches from scratch; a duplicate short name keeps only its first
        /// occurrence.
        /// </summary>
        private void FillUserList()
        {
            var um = GardatraMain.Container.ResolveType<IUserManagement>();
            _allUsers = new List<PrincipalItem>();
            _allUserMap = new Dictionary<string, PrincipalItem>();
            foreach (var user in um.Users)
            {
                if (_allUserMap.ContainsKey(user.Shortname))
                {
                    continue;
                }

                var pi = new PrincipalItem(user);
                _allUsers.Add(pi);
                _allUserMap.Add(user.Shortname, pi);
            }
        }

        private void HelpManager()
        {
            // Opens help keyed by this assembly's name and the form's Name; it does nothing when
            // no help manager is registered.
            GardatraMain.Container.ResolveType<IGardatraHelpManager>()?.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, Name);
        }

        #endregion

        #region event handlers

        private void OnBtnOkClick(object sender, EventArgs e)
        {
            // Invalid group input keeps the dialog open with the descriptor unchanged.
            if (!groupAssignmentControl1.Validate())
            {
                return;
            }

            // Resets the outputs so that only the current choices remain; NewOwner defaults to the
            // unchanged owner.
            Descriptor.Groups = string.Empty;
            Descriptor.IsPrivate = false;
            Descriptor.NewOwner = Descriptor.CurrentOwner;

            if (groupAssignmentControl1.GetAddressType == GroupAssignmentControl.AddressType.Group)
            {
                // Joins the groups with a trailing separator, for example A and B become "A;B;".
                groupAssignmentControl1.GetSelectedGroups.ForEach(group => Descriptor.Groups += group + ";");
            }
            else if (groupAssignmentControl1.GetAddressType == GroupAssignmentControl.AddressType.Private)
            {
                Descriptor.IsPrivate = true;
            }

            if (cbOwner.SelectedItem is PrincipalItem)
            {
                var item = cbOwner.SelectedItem as PrincipalItem;
                Descriptor.NewOwner = item.ShortName;
            }

            // The value "Q" selects change-on-query; any other value, or no value, gives false.
            Descriptor.ChangeOnQuery = (radioGroup2.EditValue as string == "Q");

            DialogResult = DialogResult.OK;
        }

        private void OnDlgAddressPropHelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            HelpManager();
            // Cancelling stops the default help-button handling after the help has been shown.
            e.Cancel = true;
        }

        private void OnDlgAddressPropHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpManager();
        }

        private void OnDlgAddressPropLoad(object sender, EventArgs e)
        {
            _keepUnchanged = Properties.Resources.KeepUnchanged;

            var permissionControl = GardatraMain.Container.ResolveType<IPermissionController>();
            
            if (!(permissionControl.CurrentUserIsSysAdmin
                || permissionControl.HasPermission(SysPermission.SystemManager, 4) ||
                permissionControl.GetPrimaryDatabasePermissionController().HasPermission(DBPermission.DatabaseManager, 32)))
            {
                // This removes the second option. It runs before radioGroup2.EditValue is set
                // below.
                radioGroup2.Properties.Items.RemoveAt(1); // "Also change access rights" is unavailable for standard users
            }

            var um = GardatraMain.Container.ResolveType<IUserManagement>();

            // Must precede FillOwner, because FillOwnerGroups reads the address type and selected
            // groups from this control.
            groupAssignmentControl1.Init(Descriptor);
            // Places the owner and button panel 6 pixels below the group assignment control, whose
            // height is only known after Init.
            panelControl3.Location = new System.Drawing.Point(groupAssignmentControl1.Location.X, groupAssignmentControl1.Location.Y + groupAssignmentControl1.Height + 6);

            FillUserList();

            tbAddress.Text = Descriptor.AdressDisplayString;
            FillOwner(um);

            // default: do not change access rights
            radioGroup2.EditValue = "C";
            // The option is enabled only for queried addresses. The admin check below may disable
            // it again.
            radioGroup2.Enabled = Descriptor.QueriedAddresses;

            // disable access rights option, and owner selection as well as ok button if read only, if not user administrator
            if (Descriptor.IsUserAdmin == false)
            {
                radioGroup2.Enabled = false;
                if (Descriptor.IsReadOnly)
                {
                    cbOwner.Enabled = false;
                    btnOK.Enabled = false;
                }
            }

            InitRunning = false;
        }

        /// <summary>
        /// Refills the owners whenever the group selection changes, so the owner list follows the
        /// groups.
        /// </summary>
        private void OnGroupAssignmentControl1GroupChanged(object sender, EventArgs e)
        {
            FillOwnerGroups();
        }

        #endregion

        #region component designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. btnCancel carries DialogResult.Cancel and closes the form
        /// without any handler, while btnOK closes only through OnBtnOkClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAddressProp));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tbAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tbOwner = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.radioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.cbOwner = new ComboBoxEditExt();
            this.groupAssignmentControl1 = new GroupAssignmentControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOwner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOwner.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.OnBtnOkClick);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // tbAddress
            // 
            resources.ApplyResources(this.tbAddress, "tbAddress");
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Properties.ReadOnly = true;
            this.tbAddress.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.LineVisible = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.LineVisible = true;
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // tbOwner
            // 
            resources.ApplyResources(this.tbOwner, "tbOwner");
            this.tbOwner.Name = "tbOwner";
            this.tbOwner.Properties.ReadOnly = true;
            this.tbOwner.TabStop = false;
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.LineVisible = true;
            this.labelControl10.Name = "labelControl10";
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.radioGroup2);
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Name = "panelControl2";
            // 
            // radioGroup2
            // 
            resources.ApplyResources(this.radioGroup2, "radioGroup2");
            this.radioGroup2.Name = "radioGroup2";
            this.radioGroup2.Properties.Columns = 1;
            this.radioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup2.Properties.Items"), resources.GetString("radioGroup2.Properties.Items1")),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup2.Properties.Items2"), resources.GetString("radioGroup2.Properties.Items3"))});
            // 
            // panelControl3
            // 
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.labelControl7);
            this.panelControl3.Controls.Add(this.panelControl2);
            this.panelControl3.Controls.Add(this.btnOK);
            this.panelControl3.Controls.Add(this.labelControl9);
            this.panelControl3.Controls.Add(this.btnCancel);
            this.panelControl3.Controls.Add(this.cbOwner);
            this.panelControl3.Controls.Add(this.labelControl8);
            this.panelControl3.Controls.Add(this.tbOwner);
            this.panelControl3.Name = "panelControl3";
            // 
            // cbOwner
            // 
            resources.ApplyResources(this.cbOwner, "cbOwner");
            this.cbOwner.Name = "cbOwner";
            this.cbOwner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbOwner.Properties.Buttons"))))});
            this.cbOwner.Properties.DropDownItemHeight = 20;
            this.cbOwner.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // groupAssignmentControl1
            // 
            resources.ApplyResources(this.groupAssignmentControl1, "groupAssignmentControl1");
            this.groupAssignmentControl1.Name = "groupAssignmentControl1";
            this.groupAssignmentControl1.GroupChanged += new System.EventHandler(this.OnGroupAssignmentControl1GroupChanged);
            // 
            // DlgAddressProp
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupAssignmentControl1);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tbAddress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAddressProp";
            this.ShowIcon = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnDlgAddressPropHelpButtonClicked);
            this.Load += new System.EventHandler(this.OnDlgAddressPropLoad);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnDlgAddressPropHelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOwner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOwner.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
