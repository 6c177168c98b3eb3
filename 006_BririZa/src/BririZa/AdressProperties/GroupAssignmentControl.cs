/*
 * Lets the user mark an address as public, private or assigned to groups, and pick those groups in
 * a column of combo boxes. Init does the setup. It takes the slot count from the descriptor or
 * from the database settings, builds one label and combo row per slot, removes radio options based
 * on descriptor flags and permissions, and then fills and preselects the combos. Changing the
 * radio enables or clears the combo panel. Changing a combo re-syncs all selections and re-applies
 * the rule that a combo is usable only when every earlier one holds a group. Once Init has
 * finished, both kinds of change raise GroupChanged. Callers read GetAddressType and
 * GetSelectedGroups and can call Validate.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using APDatabaseManagerModuleLib;
using APModuleManagerModuleLib;
using static Gardatra.APUtil.APModules;
using ValnoRo;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.Types;
using ValnoRo.UserManagement;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using BririZa.Properties;

#endregion

namespace BririZa.AdressProperties;

public class GroupAssignmentControl : XtraUserControl {
    [System.ComponentModel.DefaultValue(AddressType.Public)]
    public enum AddressType {
        Public,
        Private,
        Group
    }

    /// <summary>
    /// Groups the current user belongs to; FillComboBoxes fills this from the same PrincipalItem
    /// instances held in _Groups.
    /// </summary>
    private readonly List<PrincipalItem> _userIsInTheseGroups = new();
    /// <summary>
    /// All other groups, excluding any with an empty caption; they are offered only to users who
    /// pass UserHasPremisson.
    /// </summary>
    private readonly List<PrincipalItem> _userAreNotInTheseGroups = new();
    private readonly List<PrincipalItem> _Groups = new();
    /// <summary>
    /// One combo per group slot, in row order, so index k here matches position k in the
    /// descriptor's group string.
    /// </summary>
    private readonly List<ComboBoxEditExt> _CbItems = new();

    private System.ComponentModel.IContainer components;
    private PanelControl panelControl1;
    private RadioGroup radioGroup1;
    private XtraScrollableControl xtraScrollableControl1;

    #region ctor

    public GroupAssignmentControl() {
        InitializeComponent();

        radioGroup1.EditValueChanged += radioGroup1_EditValueChanged;
    }

    #endregion

    public AdressPropDescriptor _Descriptor { get; private set; }

    #region prop

    private int _numberOfGroups;

    /// <summary>
    /// Stays false until Init completes, so that radio and combo changes made during setup do not
    /// raise GroupChanged.
    /// </summary>
    private bool _isInit;

    /// <summary>
    /// Gibt die ausgewählte Adressart zurück
    /// </summary>
    public AddressType GetAddressType {
        get {
            // With no string value selected, the address counts as public, so no exception is
            // thrown before a value is set.
            if (radioGroup1.EditValue == null || !(radioGroup1.EditValue is string)) {
                return AddressType.Public;
            }

            switch (radioGroup1.EditValue as string) {
                case "P":
                    return AddressType.Private;
                case "G":
                    return AddressType.Group;
                case "O":
                    return AddressType.Public;
                default:
                    throw new ArgumentException("No valid address type");
            }
        }
    }

    /// <summary>
    /// Gibt die ausgewählten Gruppen zurück
    /// </summary>
    public List<string> GetSelectedGroups {
        get {
            var list = new List<string>();
            // Only enabled combos count, so a selection left in a combo that the chain rule
            // disabled is ignored. Entries with an empty short name are skipped and duplicates are
            // kept once, so combos showing A, A and the empty entry give just ["A"].
            foreach (var item in _CbItems) {
                if (item.Enabled && item.SelectedItem is PrincipalItem) {
                    var selPrincipalItem = (PrincipalItem)item.SelectedItem;
                    if (selPrincipalItem.ShortName != string.Empty && !list.Contains(selPrincipalItem.ShortName)) {
                        list.Add(selPrincipalItem.ShortName);
                    }
                }
            }

            return list;
        }
    }

    #endregion

    #region Public


    /// <summary>
    /// Initialisiert das Control
    /// </summary>
    /// <param name="descriptor">Adressdaten mit Gruppeninformationen</param>
    public void Init(AdressPropDescriptor descriptor) {
        // A null descriptor means no existing address data: the slot count then comes from the
        // database settings, and no groups are preselected.
        _Descriptor = descriptor;
        if (_Descriptor == null) {
            _numberOfGroups = ReadGroupCount();
        } else {
            _numberOfGroups = _Descriptor.NumberOfGroups;
        }

        // For any other application type, at most one slot is offered; a count of 0 stays 0.
        if (GardatraMain.ApplicationType != GardatraApplicationType.Full &&
            GardatraMain.ApplicationType != GardatraApplicationType.Developer &&
            GardatraMain.ApplicationType != GardatraApplicationType.UnitTestConsole &&
            GardatraMain.ApplicationType != GardatraApplicationType.UnitTestWindows) {
            _numberOfGroups = Math.Min(_numberOfGroups, 1);
        }

        panelControl1.SuspendLayout();
        xtraScrollableControl1.SuspendLayout();
        const int startY = 2;
        const int height = 20;
        const int margin = 6;
        var overallSize = startY;
        // Row i sits at y = 2 + i*26, with the label 1 pixel lower. Tab order alternates label 2i
        // and combo 2i+1.
        for (var i = 0; i < _numberOfGroups; i++) {
            // Label
            var label = new LabelControl {
                Location = new System.Drawing.Point(3, startY + (i * (height + margin)) + 1),
                Name = "lblGroup" + i,
                Size = new System.Drawing.Size(55, 13),
                TabIndex = i * 2,
                Text = string.Format(Resources.Group, i + 1)
            };

            // Controls
            var combo = new ComboBoxEditExt {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Location = new System.Drawing.Point(80, startY + (i * (height + margin))),
                Name = "cbGroup" + i,
                Properties = { DropDownItemHeight = 20, AutoHeight = true, TextEditStyle = TextEditStyles.DisableTextEditor },
                Size = new System.Drawing.Size(xtraScrollableControl1.Width - 84, height),
                TabIndex = (i * 2) + 1
            };
            combo.SelectedIndexChanged += cbGroup_SelectedIndexChanged;
            _CbItems.Add(combo);
            // Add items
            xtraScrollableControl1.Controls.Add(label);
            xtraScrollableControl1.Controls.Add(combo);
            // Only the first ten rows add to the scroll area's height, so 12 slots give 2 + 10*26
            // = 262 pixels.
            if (i < 10) {
                overallSize += height + margin;
            }
        }

        xtraScrollableControl1.Size = new System.Drawing.Size(xtraScrollableControl1.Width, overallSize);
        xtraScrollableControl1.ResumeLayout();
        panelControl1.ResumeLayout();

        if (_Descriptor != null) {
            if (_numberOfGroups > 0) {
                // Index 2 is the third radio item from InitializeComponent. Its description is a
                // format string that receives the descriptor's groups without their outer
                // semicolons.
                radioGroup1.Properties.Items[2].Description = string.Format(radioGroup1.Properties.Items[2].Description, _Descriptor.Groups.Trim(";".ToCharArray()));
            } else {
                // Removing index 2 here, before index 1 further down, keeps the other index
                // pointing at the intended item.
                radioGroup1.Properties.Items.RemoveAt(2);
                panelControl1.Visible = false;
            }

            if (_Descriptor.IsReadOnly && !_Descriptor.IsUserAdmin) {
                radioGroup1.Enabled = false;
                panelControl1.Enabled = false;
            }

            if (!_Descriptor.IsPrivateAdressEnabled) {
                radioGroup1.Properties.Items.RemoveAt(1);
                _Descriptor.IsPrivate = false;
            }

            // Private takes precedence. Otherwise, with no stored groups or no slots the address
            // is public, and only then is group chosen.
            if (_Descriptor.IsPrivate) {
                radioGroup1.EditValue = "P";
            } else if (string.IsNullOrEmpty(_Descriptor.Groups) || _numberOfGroups == 0) {
                radioGroup1.EditValue = "O";
            } else {
                radioGroup1.EditValue = "G";
            }
        }
            else
            {
                // Without a descriptor, the group item's placeholder is filled with an empty
                // string so no format marker stays visible.
                radioGroup1.EditValue = "O";
                radioGroup1.Properties.Items[2].Description = string.Format(radioGroup1.Properties.Items[2].Description, string.Empty);
            }

            // Sicherstellen, dass mindestens die Rechte zur Zuordnung zu einer Gruppe zu Änderung der Gruppe zugewiesen sind
            var permissionController = GardatraMain.Container.ResolveType<IPermissionController>();
        // Without the right to create public addresses, the first radio item is removed and the
        // choice falls back to private or group. This applies even if the descriptor was public.
        if (!permissionController.GetPrimaryDatabasePermissionController()
                .HasPermission(DBPermission.GroupAddresses, (int)PermLevelGroupAddresses.CreatePublicAddresses))
        {
            radioGroup1.Properties.Items.RemoveAt(0);
            radioGroup1.EditValue = _Descriptor != null ? _Descriptor.IsPrivate? "P" : "G" : "G";
        }
        
        // Filling runs after the radio value is set, because setting it runs the change handler,
        // which can reset every combo to index 0. ManageComboBoxes then applies the enable chain
        // to the preselected values.
        FillComboBoxes();
        ManageComboBoxes();
        _isInit = true;
    }

    /// <summary>
    /// Validiert, ob ausreichend Gruppeninformationen ausgewählt wurden
    /// </summary>
    /// <returns>true, falls gültig, sonst false</returns>
    public bool Validate() {
        // Choosing group with nothing selected fails at once, and focus goes to the first combo if
        // one exists.
        if (GetAddressType == AddressType.Group && GetSelectedGroups.Count <= 0) {
            if (_numberOfGroups > 0) {
                _CbItems[0].Focus();
            }

            return false;
        }

        // When none of the selected groups is one the user belongs to, a user who is not sysadmin
        // must confirm. Answering No fails the validation.
        if (GetAddressType == AddressType.Group && _userIsInTheseGroups.Where(p => GetSelectedGroups.Contains(p.ShortName)).Count() == 0) {
            var permissionController = GardatraMain.Container.ResolveType<IPermissionController>();
            if (permissionController == null) {
                throw new Exception("Error Resolving PermissionController");
            }

            if (!permissionController.CurrentUserIsSysAdmin) {
                if (XtraMessageBox.Show(Resources.GroupAssignWarning, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No) {
                    return false;
                }
            }
        }

        return true;
    }

    #endregion

    #region Event
    public event EventHandler GroupChanged;

    /// <summary>
    /// Wenn die Radiogruppe geändert wird, aktualisiere Gruppenauswahl
    /// </summary>
    private void radioGroup1_EditValueChanged(object sender, EventArgs e) {
        // For read-only descriptors viewed by non-admins, the control stays as Init left it and no
        // GroupChanged is raised.
        if (_Descriptor != null && _Descriptor.IsReadOnly && !_Descriptor.IsUserAdmin) {
            return;
        }

        if (GetAddressType == AddressType.Group) {
            panelControl1.Enabled = true;
        } else {
            panelControl1.Enabled = false;
            // Index 0 is the empty entry that FillComboBoxes adds first, so leaving the group type
            // clears every slot.
            _CbItems.ForEach(edit => { edit.SelectedIndex = 0; });
        }

        if (_isInit && GroupChanged != null) {
            GroupChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Wenn die Gruppenauswahl geändert wurde, stelle die verfügbaren Gruppen ein
    /// </summary>
    private void cbGroup_SelectedIndexChanged(object sender, EventArgs e) {
        // Each combo k is set to entry k of the current deduplicated selection list, which is
        // recomputed on every pass. With combos A, A, the first stays A, and since the list then
        // has only one entry the second is reset to index 0.
        if (_Descriptor != null) {
            for (var k = 0; k < _numberOfGroups; k++) {
                SelectGroupInComboBox(GetSelectedGroups.ToArray(), _CbItems[k], k);
            }
        }

        ManageComboBoxes();
        if (_isInit && GroupChanged != null) {
            GroupChanged(this, EventArgs.Empty);
        }
    }

    #endregion

    #region private functions

    /// <summary>
    /// Blocks re-entry into SelectGroupInComboBox. Setting a combo's selection raises
    /// SelectedIndexChanged again, and without this guard the handler would recurse.
    /// </summary>
    private bool _canSelect = true;

    /// <summary>
    /// Verwaltet die Auswahlsituation für die Comboboxen
    /// </summary>
    private void ManageComboBoxes() {
        var enableNext = true;
        foreach (var cb in _CbItems) {
            cb.Enabled = enableNext;
            // Non-admins with a descriptor cannot change a combo whose selected item is not in
            // _Groups, such as a placeholder for an unknown group. PrincipalItem does not override
            // Equals, so Contains compares references.
            cb.Properties.ReadOnly = _Descriptor != null && !_Descriptor.IsUserAdmin && cb.SelectedItem is PrincipalItem && !_Groups.Contains((PrincipalItem)cb.SelectedItem);
            if (!enableNext && cb.SelectedIndex >= 1) {
                cb.SelectedIndex = 0;
            }

            if (cb.SelectedIndex < 1) {
                enableNext = false;
            }
        }
    }

    /// <summary>
    /// Initialisiert die Combobox
    /// </summary>
    private void FillComboBoxes() {
        var user = GardatraMain.Container.ResolveType<IUserManagement>();
        var user2 = GardatraMain.Container.ResolveType<IPermissionController>();
        var currentUser = user.CurrentUser;
        // Each group gets a single PrincipalItem, which goes into _Groups and, if the current user
        // is a member, also into the own-groups list.
        foreach (var group in user.Groups) {
            var principal = new PrincipalItem(group);
            _Groups.Add(principal);
            if (currentUser.Groups.Contains(group)) {
                _userIsInTheseGroups.Add(principal);
            }
        }

        _userAreNotInTheseGroups.AddRange(_Groups.Where(p => !_userIsInTheseGroups.Contains(p) && !string.IsNullOrEmpty(p.Caption)).ToList());
        foreach (var cb in _CbItems) {
            // The empty first entry is index 0, which the rest of the class treats as "no group".
            cb.AddItem(string.Empty);
            if (_userIsInTheseGroups.Count > 0) {
                cb.AddGroupHeader(new ComboBoxEditExt.GroupHeaderItem(Resources.OwnGroups, Resources.user3));
            }

            cb.AddItemRange(_userIsInTheseGroups);
            if (_userAreNotInTheseGroups.Count > 0 && UserHasPremisson(user2)) {
                cb.AddGroupHeader(new ComboBoxEditExt.GroupHeaderItem(Resources.OtherGroups, Resources.users4));
                cb.AddItemRange(_userAreNotInTheseGroups);
            }
        }

        if (_Descriptor != null) {
            // The stored string is semicolon-separated; ";A;;B;" trims to "A;;B" and splits into
            // A, empty and B, one per slot.
            var groupItems = _Descriptor.Groups.Trim(";".ToCharArray()).Split(";".ToCharArray());
            for (var k = 0; k < _numberOfGroups; k++) {
                SelectGroupInComboBox(groupItems, _CbItems[k], k);
            }
        }
    }

    /// <summary>
    /// Any one of four rights is enough: sysadmin, the system manager permission, or the database
    /// manager or manage-addresses level on the primary database.
    /// </summary>
    private bool UserHasPremisson(IPermissionController controller) {
        var permissionController = controller.GetPrimaryDatabasePermissionController();
        return controller.CurrentUserIsSysAdmin || controller.HasPermission(SysPermission.SystemManager, 1) ||
               permissionController.HasPermission(DBPermission.DatabaseManager, (int)PermLevelDatabaseManager.Manager) ||
               permissionController.HasPermission(DBPermission.DatabaseManager, (int)PermLevelDatabaseManager.ManageAddresses);
    }

    /// <summary>
    /// Selektiert die Gruppe 
    /// </summary>
    /// <param name="groupItems">Alle Elemente</param>
    /// <param name="combo">Die Combobox</param>
    /// <param name="position">Position innerhalb der Combobox</param>
    private void SelectGroupInComboBox(string[] groupItems, ComboBoxEdit combo, int position) {
        // The finally block restores the guard even when an early return is taken.
        if (!_canSelect) {
            return;
        }

        _canSelect = false;
        try {
            if (_Descriptor == null) {
                return;
            }

            // Slots beyond the stored or selected entries are set to the empty entry.
            if (groupItems.GetLength(0) <= position) {
                combo.SelectedIndex = 0;
                return;
            }

            // Groups are matched by short name against the groups known to user management.
            var selectedGroup = _Groups.Where(g => g.ShortName == groupItems[position]).FirstOrDefault();
            if (selectedGroup == null) {
                // Gruppe wurde nicht gefunden -> wird angezeigt wie bisher, aber ohne änderungsmöglichkeit
                if (!string.IsNullOrEmpty(groupItems[position])) {
                    // An unknown group is reused if it was already inserted, or else added at
                    // index 1 with the caption "[X]". This way the stored value stays visible.
                    var pItem = combo.Properties.Items.OfType<PrincipalItem>().FirstOrDefault(p => p.ShortName == groupItems[position]);
                    if (pItem == null) {
                        pItem = new PrincipalItem(groupItems[position]);
                        combo.Properties.Items.Insert(1, pItem);
                    }

                    combo.SelectedItem = pItem;
                }

                // An empty stored entry selects nothing, but for non-admins it still disables the
                // combo.
                if (!_Descriptor.IsUserAdmin) {
                    combo.Enabled = false;
                }
            } else {
                combo.SelectedItem = selectedGroup;
            }
        } finally {
            _canSelect = true;
        }
    }

    /// <summary>
    /// Returns 0 when group addresses are disabled and 1 for the Full and UnitTestConsole types.
    /// Otherwise it uses the "UserGroupCount" setting, where an empty value means 1.
    /// </summary>
    private int ReadGroupCount() {
        var manager = ModuleManager.GetModuleByEnum(APModuleEnum.Database) as IAPDatabaseManager;
        var settings = manager.DatabaseSettings;
        var numberOfGroups = 0;
        if (settings.GroupAddressesEnabled) {
            if (GardatraMain.ApplicationType == GardatraApplicationType.Full || GardatraMain.ApplicationType == GardatraApplicationType.UnitTestConsole) {
                numberOfGroups = 1;
            } else {
                var nrOfGroups = settings["UserGroupCount"];
                if (string.IsNullOrEmpty(nrOfGroups)) {
                    nrOfGroups = "1";
                }

                numberOfGroups = 1;
                // A failed parse leaves 0, which the lower clamp raises to 1; "35" becomes 20, so
                // the result lies between 1 and 20.
                int.TryParse(nrOfGroups, out numberOfGroups);
                if (numberOfGroups > 20) {
                    numberOfGroups = 20;
                }

                if (numberOfGroups < 1) {
                    numberOfGroups = 1;
                }
            }
        }

        // Both objects are passed to SafeRelease once the count has been read from them.
        SafeRelease(settings);
        SafeRelease(manager);
        return numberOfGroups;
    }

    #endregion

    #region Designer

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// The order of the three radio items set here fixes the indices 0, 1 and 2 that Init removes
    /// and formats.
    /// </summary>
    private void InitializeComponent() {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupAssignmentControl));
        panelControl1 = new PanelControl();
        xtraScrollableControl1 = new XtraScrollableControl();
        radioGroup1 = new RadioGroup();
        ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
        panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)radioGroup1.Properties).BeginInit();
        SuspendLayout();
        // panelControl1
        resources.ApplyResources(panelControl1, "panelControl1");
        panelControl1.Controls.Add(xtraScrollableControl1);
        panelControl1.Name = "panelControl1";
        // xtraScrollableControl1
        resources.ApplyResources(xtraScrollableControl1, "xtraScrollableControl1");
        xtraScrollableControl1.Name = "xtraScrollableControl1";
        // radioGroup1
        resources.ApplyResources(radioGroup1, "radioGroup1");
        radioGroup1.Name = "radioGroup1";
        radioGroup1.Properties.Columns = 1;
        radioGroup1.Properties.Items.AddRange(new[] {
            new RadioGroupItem(resources.GetString("radioGroup1.Properties.Items"), resources.GetString("radioGroup1.Properties.Items1")),
            new RadioGroupItem(resources.GetString("radioGroup1.Properties.Items2"), resources.GetString("radioGroup1.Properties.Items3")),
            new RadioGroupItem(resources.GetString("radioGroup1.Properties.Items4"), resources.GetString("radioGroup1.Properties.Items5"))
        });
        // GroupAssignmentControl
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(panelControl1);
        Controls.Add(radioGroup1);
        Name = "GroupAssignmentControl";
        ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
        panelControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)radioGroup1.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}

/// <summary>
/// A group entry in the combos; the combo shows its Caption through ToString.
/// </summary>
internal class PrincipalItem {
    public string ShortName { get; set; }
    public string LongName { get; set; }
    public string Caption { get; set; }

    internal PrincipalItem(IPrincipal p) {
        ShortName = p.Shortname;
        LongName = p.Longname;
        // Short name ADM with long name Admins gives the caption "Admins [ADM]".
        Caption = string.Format("{1} [{0}]", ShortName, LongName);
    }

    internal PrincipalItem() {
        ShortName = LongName = Caption = string.Empty;
    }

    internal PrincipalItem(string shortName) {
        LongName = string.Empty;
        ShortName = shortName;
        // Used for groups not found in user management: short name X gives "[X]", and an empty
        // short name gives an empty caption.
        Caption = string.IsNullOrEmpty(shortName) ? string.Empty : string.Format("[{0}]", shortName);
    }


    public override string ToString() {
        return Caption;
    }
}
