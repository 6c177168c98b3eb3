/*
 * Collects the state for an address properties dialog and then shows it. Init takes an address id
 * or a data source row, loads the address and fills in the group count, read-only and private
 * flags, owner, admin rights, whether queries are active, and the semicolon-joined group list.
 * ShowDialog passes this same instance to DlgAddressProp, so Init has to run first. Most values
 * come from the address database's group settings and from services resolved through
 * GardatraMain.Container.
 */
using APDatabaseManagerModuleLib;
using Gardatra.BririZa;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.BusinessObjects.Data;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Database.Schema;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.Settings.Interfaces;
using ValnoRo.SystemInfo;
using ValnoRo.UserManagement;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BririZa.AdressProperties
{
    [ComVisible(true)]
    [Guid("2D4AC00C-F3CF-4089-AC6A-426EE5F09C25")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Gardatra.BririZa.AdressPropDescriptor")]
    public class AdressPropDescriptor : IAdressPropDescriptor, IAddressPropertyDescriptor
    {
        /// <summary>
        /// These defaults hold only until Init, which overwrites every one of them.
        /// </summary>
        public AdressPropDescriptor()
        {
            NumberOfGroups = 20;
            IsPrivateAdressEnabled = true;
            QueriedAddresses = false;
            Groups = String.Empty;
        }
        public bool IsNewAddress { get; private set; }

        /// <summary>
        /// Returns true only when the dialog closes with OK; any other result, including cancel,
        /// gives false.
        /// </summary>
        public bool ShowDialog()
        {
            using (DlgAddressProp dlg = new DlgAddressProp(this))
            {
                if (dlg.ShowDialog(GardatraMain.MainForm) == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public void Init(string adressDisplayString, int currentAddressId)
        {
            Init(adressDisplayString, currentAddressId, false);
        }

        /// <summary>
        /// An id of 0 means no stored address, so the caller's display string is kept and every
        /// address-based value falls back to the new-address defaults. Any other id loads the
        /// address and replaces the display string with its formatted name.
        /// </summary>
        public void Init(string adressDisplayString, int currentAddressId, bool isNewAddress)
        {
            IsNewAddress = isNewAddress;
            IUserManagement usrMgmt = GardatraMain.Container.ResolveType<IUserManagement>();
            IGardatraDatabaseSessionInfo dbSessInfo = GardatraMain.Container.ResolveType<IDatabaseController>().GetDatabaseConnectionInfo(GardatraDatabaseType.Addresses);
            Address currentAddress = null;

            if (currentAddressId != 0)
            {

                currentAddress = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(currentAddressId, true);
                adressDisplayString = currentAddress.GetDisplayNameForScope(DisplayFormatScope.AddressProperties, true);
            }

            AdressDisplayString = adressDisplayString;

            // InitGroupCount must run before the owner block, because the else branch below
            // overrides the IsReadOnly and IsPrivate values it and InitPrivateAddress set.
            InitGroupCount(currentAddress, dbSessInfo.Settings.GroupSettings);
            InitPrivateAddress(currentAddress, dbSessInfo.Settings.GroupSettings);

            //Fallback wenn Adresse nicht gefunden wird
            if (!isNewAddress && currentAddress != null)
            {
                object currentOwner = currentAddress.GetMemberValue("OWNER");

                if (currentOwner == null || currentOwner is DBNull)
                {
                    CurrentOwner = string.Empty;
                }
                else
                {
                    CurrentOwner = currentOwner.ToString();
                }

                // Exact, case-sensitive comparison with the current user's short name; an empty
                // OWNER field matches no one unless the short name is also empty.
                IsOwner = CurrentOwner == usrMgmt.CurrentUser.Shortname;
            }
            else
            {
                IsPrivate = false;
                CurrentOwner = string.Empty;
                IsOwner = true;
                IsReadOnly = false;
            }

            IPermissionController pc = GardatraMain.Container.ResolveType<IPermissionController>();

            if (pc == null)
            {
                throw new Exception("Error Resolving PermissionController");
            }
            // The user counts as admin through any one of the three checks.
            IsUserAdmin = pc.CurrentUserIsSysAdmin || pc.HasPermission(SysPermission.SystemManager, 4) || pc.GetPrimaryDatabasePermissionController().HasPermission(DBPermission.DatabaseManager, 32);

            IQueryInfo qryInfo = GardatraMain.Container.ResolveType<IQueryInfo>();
            // True whenever the query manager holds at least one entry.
            QueriedAddresses =  qryInfo.QueryManager.Count > 0;

            // With group addresses disabled the list stays empty and group handling stops here.
            if (NumberOfGroups == 0)
            {
                Groups = string.Empty;
                return;
            }

            // The group list is built only if the base USERGROUP field is non-empty. The loop then
            // reads the suffixed fields, starting at A, one fewer than NumberOfGroups. With
            // NumberOfGroups 3 and values X, empty, Z it reads USERGROUP, USERGROUPA and
            // USERGROUPB and gives "X;Z;".
            if (!isNewAddress && currentAddress != null)
            {
                string group = string.Empty;

                group += AddGroup("USERGROUP", currentAddress);

                if (!String.IsNullOrEmpty(group))
                {
                    for (int gUsr = 0; gUsr < this.NumberOfGroups - 1; gUsr++)
                    {
                        group += AddGroup(string.Format("USERGROUP{0}", UG_SUFFIX[gUsr]), currentAddress);
                    }
                }

                Groups = group;
            }
            else
            {
                // For a new address the list starts empty and may take the user's default group's
                // short name, with no trailing semicolon. A read failure is only logged, so the
                // list stays empty.
                Groups = String.Empty;

                try
                {
                    string defaultGroup = GetUserSettings("DefaultAddressGroup");

                    IPrincipalGroup pg = usrMgmt.FindGroup(defaultGroup, PrincipalFindOptions.FindByShortOrLongName);
                    if (pg != null)
                    {
                        Groups = pg.Shortname;
                    }
                }
                catch (Exception ex)
                {
                    GardatraMain.Logger.Debug("DefaultAddressGroup kann nicht gelesen werden", ex);
                }
            }
        }


        private string GetUserSettings(string name)
        {
            string value = string.Empty;
            GardatraMain.Container.ResolveType<ISettingsInTable>().ReadValueApSettings(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB, SettingsScope.User, BuildUserSettingsName(name), ref value);
            return value;
        }

        /// <summary>
        /// Per-user settings are keyed by appending an underscore and the current user's short
        /// name, e.g. "DefaultAddressGroup_ABC" for user ABC.
        /// </summary>
        private string BuildUserSettingsName(string name)
        {
            return name + "_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;
        }

        /// <summary>
        /// Returns the field value followed by a semicolon, or an empty string when the field is
        /// null, DBNull or empty, so blank fields leave no gap in the joined list.
        /// </summary>
        private string AddGroup(string p, Address currentAddress)
        {
            object groupData = currentAddress.GetMemberValue(p);

            if (groupData == null || groupData is DBNull)
            {
                return string.Empty;
            }

            string groupString = (string)groupData;

            if (String.IsNullOrEmpty(groupString))
            {
                return string.Empty;
            }

            return string.Format("{0};", groupString);
        }

        private void InitPrivateAddress(Address currentAddress, IGroupSettings groupSettings)
        {
            // The global switch is stored even for new addresses, but a stored PRIVATEFLAG is read
            // only when the switch is on and an address exists.
            this.IsPrivateAdressEnabled = groupSettings.PrivateAddressesEnabled;

            if (!IsPrivateAdressEnabled || currentAddress == null)
            {
                IsPrivate = false;
                return;
            }

            bool priv = false;
            object pr = currentAddress.GetMemberValue("PRIVATEFLAG");

            if (pr != null && pr != DBNull.Value)
            {
                priv = (bool)pr;
            }

            IsPrivate = priv;
        }

        private void InitGroupCount(Address currentAddress, IGroupSettings groupSettings)
        {
            if (currentAddress != null)
            {
                AddressRecordHierarchyType addressRecordType = currentAddress.GetAddressRecordHierarchyType();

                // Only an existing address flagged as a foreign group can be read-only, and only
                // when the setting asks for it; this is decided before the early returns below.
                IsReadOnly = groupSettings.ForeignGroupAddressesReadOnly && addressRecordType.HasFlag(AddressRecordHierarchyType.IsForeignGroup);
            }
            else
            {
                IsReadOnly = false;
            }

            if (!groupSettings.GroupAddressesEnabled)
            {
                NumberOfGroups = 0;
                return;
            }

            //Applikation ohne Mehrbenutzerverwaltung!!!!
            if (GardatraMain.GardatraSystemInfo.AppType == AppType.SPAN || GardatraMain.GardatraSystemInfo.AppType == AppType.Talkline)
            {
                NumberOfGroups = 1;
                return;
            }

            int userGroupCount = groupSettings.UserGroupCount;

            // Clamps the configured count to the range 1 to 20, so 0 becomes 1 and 25 becomes 20.
            userGroupCount = Math.Min(Math.Max(1, userGroupCount), 20);

            IDatabaseSchema dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            TableInfo tableInfo = dbSchema.GetTableByLogicalName("ADDRESSES");

            // Checks the schema for suffixed fields, starting at index 1 (USERGROUPB) and stopping
            // before index userGroupCount - 1. The first missing field caps the count at its
            // index: with a count of 5 and USERGROUPC missing, the count becomes 2.
            for (int i = 1; i < userGroupCount - 1; i++)
            {
                if (dbSchema.GetFieldByLogicalName(tableInfo, String.Format("USERGROUP{0}", UG_SUFFIX[i])) == null)
                {
                    userGroupCount = i;
                    break;
                }
            }

            this.NumberOfGroups = userGroupCount;
        }

        /// <summary>
        /// Supplies the one-letter field suffixes by index, so index 0 gives USERGROUPA.
        /// </summary>
        private const string UG_SUFFIX = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// Takes the id from the row's ",ID" field, which must hold a boxed int, and delegates; a
        /// nonzero id replaces the passed display string.
        /// </summary>
        public void Init(string adressDisplayString, IAPDataSource currentAddress)
        {
            int addressId = (int)currentAddress.GetFieldValue(",ID");
            this.Init(adressDisplayString, addressId);
        }

        private string _selectedGroups;

        /// <summary>
        /// Holds the semicolon-separated group list built by Init; the setter is internal, so only
        /// this assembly can change it.
        /// </summary>
        public string Groups
        {
            get
            {
                return _selectedGroups;
            }
            internal set
            {
                _selectedGroups = value;
            }
        }

        public Boolean IsPrivate { get; internal set; }

        public string NewOwner { get; internal set; }

        public Boolean ChangeOnQuery { get; internal set; }

        public bool QueriedAddresses { get; internal set; }

        internal bool IsReadOnly { get; private set; }

        internal bool IsOwner { get; private set; }


        internal int NumberOfGroups
        {
            get;
            private set;
        }

        internal bool IsPrivateAdressEnabled
        {
            get;
            private set;
        }

        internal string CurrentOwner
        {
            get;
            private set;
        }

        internal bool IsUserAdmin
        {
            get;
            private set;
        }

        internal string AdressDisplayString
        {
            get;
            private set;
        }
    }
}
