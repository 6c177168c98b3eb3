/*
 * Maps one row of the MAILPROCESSES table to a persistent object that describes how mail is
 * processed into records: which contact types to use, whether to create a contact, which category
 * and document fields to fill, and which tables and routes link details, tasks and addresses.
 * Table, field and detail table references are stored only as integer IDs, and the matching
 * wrapper properties load the metadata object from the object's own session on every read.
 * GetValidUsers turns the semicolon-separated ValidUsers text into user and group principals
 * through the user management service that the container resolves.
 */
using System;
using System.Collections.Generic;
using ValnoRo.Database.Schema;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.UserManagement;
using DevExpress.Xpo;

namespace ValnoRo.MailProcesses.BusinessObjects
{
    /// <summary>
    /// Represents schema table 
    /// MAILPROCESSES
    /// </summary>
    [Persistent("MAILPROCESSES")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class MailProcess : XPLiteObject
    {
        /// <summary>
        /// XPO creates and loads instances through this constructor, which binds the object to the
        /// session that its key lookups and collections use.
        /// </summary>
        public MailProcess(Session session) : base(session) { }

        /// <summary>
        /// Each persistent property writes through SetPropertyValue, so XPO records the change and
        /// raises the property change notification instead of only assigning the field.
        /// </summary>
        private string _fContactType;
        public string ContactType
        {
            get { return _fContactType; }
            set { SetPropertyValue("ContactType", ref _fContactType, value); }
        }

        private string _fContactTypeOut;
        public string ContactTypeOut
        {
            get { return _fContactTypeOut; }
            set { SetPropertyValue("ContactTypeOut", ref _fContactTypeOut, value); }
        }

        private string _fContactTypeIn;
        public string ContactTypeIn
        {
            get { return _fContactTypeIn; }
            set { SetPropertyValue("ContactTypeIn", ref _fContactTypeIn, value); }
        }

        private bool _fCreateContact;
        public bool CreateContact
        {
            get { return _fCreateContact; }
            set { SetPropertyValue("CreateContact", ref _fCreateContact, value); }
        }

        private bool _fAssignToCategorySelected;
        public bool AssignToCategorySelected
        {
            get { return _fAssignToCategorySelected; }
            set { SetPropertyValue("AssignToCategorySelected", ref _fAssignToCategorySelected, value); }
        }

        private string _fAssignToCategory;
        public string AssignToCategory
        {
            get { return _fAssignToCategory; }
            set { SetPropertyValue("AssignToCategory", ref _fAssignToCategory, value); }
        }

        /// <summary>
        /// Not stored; each read runs a key lookup on the session with DetailDocumentFieldId, so
        /// the result follows the ID as soon as the ID changes.
        /// </summary>
        [NonPersistent]
        public FieldInfo DetailDocumentField
        {
            get { return Session.GetObjectByKey<FieldInfo>(DetailDocumentFieldId); }
        }

        private int _fDetailDocumentFieldId;
        public int DetailDocumentFieldId
        {
            get { return _fDetailDocumentFieldId; }
            set { SetPropertyValue<int>("DetailDocumentFieldId", ref _fDetailDocumentFieldId, value); }
        }

        /// <summary>
        /// Same pattern as DetailDocumentField, but keyed by DetailDocumentOutFieldId.
        /// </summary>
        [NonPersistent]
        public FieldInfo DetailDocumentOutField
        {
            get { return Session.GetObjectByKey<FieldInfo>(DetailDocumentOutFieldId); }
        }

        private int _fDetailDocumentOutFieldId;
        public int DetailDocumentOutFieldId
        {
            get { return _fDetailDocumentOutFieldId; }
            set { SetPropertyValue("DetailDocumentOutFieldId", ref _fDetailDocumentOutFieldId, value); }
        }


        /// <summary>
        /// Looks up the detail table's metadata by DetailTableId on every read; nothing is cached.
        /// </summary>
        [NonPersistent]
        public TableInfo DetailTable
        {
            get { return Session.GetObjectByKey<TableInfo>(DetailTableId); }
        }

        private int _fDetailTableId;
        public int DetailTableId
        {
            get { return _fDetailTableId; }
            set { SetPropertyValue<int>("DetailTableId", ref _fDetailTableId, value); }
        }

        /// <summary>
        /// Key(true) makes ID the primary key with a value that XPO generates when the object is
        /// first saved.
        /// </summary>
        private int _fID;
        [Key(true)]
        public int ID
        {
            get { return _fID; }
            set { SetPropertyValue("ID", ref _fID, value); }
        }


        private string _fName;
        [Size(255)]
        public string Name
        {
            get { return _fName; }
            set { SetPropertyValue("Name", ref _fName, value); }
        }

        /// <summary>
        /// Aggregated marks the details as owned by this process, so XPO deletes them together with
        /// it; the association name ties the collection to the matching reference on
        /// MailProcessDetail.
        /// </summary>
        [Association("MailProcess-MailProcessDetails", typeof(MailProcessDetail)),
         Aggregated]
        public XPCollection<MailProcessDetail> ProcessDetails
        {
            get { return GetCollection<MailProcessDetail>("ProcessDetails"); }
        }

        private string _fSubjectTemplate;
        [Size(255)]
        public string SubjectTemplate
        {
            get { return _fSubjectTemplate; }
            set { SetPropertyValue("SubjectTemplate", ref _fSubjectTemplate, value); }
        }

        /// <summary>
        /// Resolves the main table's metadata from TableId on each access, in the same way as
        /// DetailTable.
        /// </summary>
        [NonPersistent]
        public TableInfo Table
        {
            get { return Session.GetObjectByKey<TableInfo>(TableId); }
        }

        private int _fTableId;
        public int TableId
        {
            get { return _fTableId; }
            set { SetPropertyValue<int>("TableId", ref _fTableId, value); }
        }

        /// <summary>
        /// Determines whether the processes are to be displayed depending on the 
        /// permissions of the user.
        /// </summary>
        private bool _fUsePermissions;
        public bool UsePermissions
        {
            get { return _fUsePermissions; }
            set { SetPropertyValue("UsePermissions", ref _fUsePermissions, value); }
        }

        /// <summary>
        /// Authorized users (separated by ';')
        /// </summary>
        private string _fValidUsers;
        /// <summary>
        /// Size(-1) asks XPO for a column of unlimited length, so a long list of names is not cut
        /// off.
        /// </summary>
        [Size(-1)]
        public string ValidUsers
        {
            get { return _fValidUsers; }
            set { SetPropertyValue("ValidUsers", ref _fValidUsers, value); }
        }

        private string _filter;
        /// <summary>
        /// The filter text is stored as nvarchar(max), which allows expressions longer than the 255
        /// characters used for Name.
        /// </summary>
        [DbType("nvarchar(max)")]
        public string Filter
        {
            get { return _filter; }
            set { SetPropertyValue("Filter", ref _filter, value); }
        }

        private bool _fOpenRecordDialog;
        public bool OpenRecordDialog
        {
            get { return _fOpenRecordDialog; }
            set { SetPropertyValue("OpenRecordDialog", ref _fOpenRecordDialog, value); }
        }

        private bool _fInOutMailProcessDetailSelected;
        public bool InOutMailProcessDetailSelected
        {
            get { return _fInOutMailProcessDetailSelected; }
            set { SetPropertyValue("InOutMailProcessDetailSelected", ref _fInOutMailProcessDetailSelected, value); }
        }

        private string _fRouteFromTaskTableToAddress;
        /// <summary>
        /// Both route properties are stored as nvarchar(max) text; nothing in this class reads or
        /// parses them.
        /// </summary>
        [DbType("nvarchar(max)")]
        public string RouteFromTaskTableToAddress
        {
            get { return _fRouteFromTaskTableToAddress; }
            set { SetPropertyValue("RouteFromTaskTableToAddress", ref _fRouteFromTaskTableToAddress, value); }
        }

        private string _fRouteFromDetailTableToTaskTable;
        [DbType("nvarchar(max)")]
        public string RouteFromDetailTableToTaskTable
        {
            get { return _fRouteFromDetailTableToTaskTable; }
            set { SetPropertyValue("RouteFromDetailTableToTaskTable", ref _fRouteFromDetailTableToTaskTable, value); }
        }

        /// <summary>
        /// Runs as a lazy iterator, so the service lookup and every FindUser or FindGroup call
        /// happen only while the caller enumerates, and they run again on each new enumeration.
        /// </summary>
        public IEnumerable<IPrincipal> GetValidUsers()
        {
            IUserManagement um = GardatraMain.Container.ResolveType<IUserManagement>();

            // A null, empty or whitespace-only ValidUsers yields no principals at all.
            if (!string.IsNullOrWhiteSpace(ValidUsers))
            {
                // Entries are split only on ';', and spaces around each entry are removed by the
                // Trim that follows.
                var names = ValidUsers.Split(';');
                foreach (var rawName in names)
                {
                    var name = rawName.Trim();
                    // An entry wrapped in angle brackets names a group; every other entry is
                    // treated as a user short name.
                    if (name.StartsWith("<") && name.EndsWith(">"))
                    {
                        // The first and last characters are stripped; for example the entry "
                        // <Sales> " trims to "<Sales>" and becomes the group name "Sales".
                        var groupName = name.Substring(1, name.Length - 2);
                        var group = um.FindGroup(groupName, PrincipalFindOptions.FindByShortname);
                        // Names that the user management cannot resolve are skipped silently, so
                        // the result can hold fewer principals than there are entries.
                        if (group != null) yield return group;
                    }
                    else
                    {
                        var user = um.FindUser(name, PrincipalFindOptions.FindByShortname);
                        if (user != null) yield return user;
                    }

                }
            }
        }
        /// <summary>
        /// Returns Name, which can be null for a process that has no name yet.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
