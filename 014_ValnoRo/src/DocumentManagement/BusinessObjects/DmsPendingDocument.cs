/*
 * Maps one pending document to a row of DMS_PENDING_DOCUMENTS through DevExpress XPO. Each row
 * holds a Windows user name, a machine name, a record id, a document type, a process name and a
 * finished flag, plus a link to a FieldInfo. Keyword rows hang off it through the
 * "PendingDocument-Keywords" association, whose other end is DmsKeyword.PendingDocument, and
 * OnDeleting removes those rows before the document itself. The three nvarchar(max) columns are
 * delayed, so XPO reads them only on first access and not with the rest of the row.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.Xpo;
using ValnoRo.Database.Schema;
using ValnoRo.DocumentManagement.Classes;

namespace ValnoRo.DocumentManagement.BusinessObjects
{
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    [Persistent("DMS_PENDING_DOCUMENTS")]
    public class DmsPendingDocument : XPLiteObject
    {
        #region fields

        #region variablen

              
        private int _Id = 0;
        private string _windowsUserName;
        private string _machineName;
        private bool _finishedPendig;
        private int _recordId;
        private string _documentType;
        private string _processName;
               
        #endregion

        private FieldInfo _fieldInfo;

        #endregion

        #region properties
                
        /// <summary>
        /// Key(true) lets XPO generate the ID on insert, so a new object reports 0 until it is
        /// saved.
        /// </summary>
        [Key(true)]
        [Persistent("ID")]
        public int ID
        {
            get => _Id;
            // SetPropertyValue stores the value and raises the change notification that makes the
            // session treat the object as modified. Writing the backing field directly would skip
            // that, and the change might not be saved.
            set => SetPropertyValue(nameof(ID), ref _Id, value);
        }


        [Size(255)]
        [Persistent("WindowsUserName")]
        public string WindowsUserName
        {
            get
            {
                return _windowsUserName;
            }
            set
            {
                SetPropertyValue("WindowsUserName", ref _windowsUserName, value);
            }
        }


        [Size(255)]
        [Persistent("MachineName")]
        public string MachineName
        {
            get
            {
                return _machineName;
            }
            set
            {
                SetPropertyValue("MachineName", ref _machineName, value);
            }
        }


        [Persistent("FinishedPending")]
        public bool FinishedPending
        {
            get => _finishedPendig;
            set => SetPropertyValue(nameof(FinishedPending), ref _finishedPendig, value);
        }


        [Persistent("RecordId")]
        public int RecordId
        {
            get => _recordId;
            set => SetPropertyValue(nameof(RecordId), ref _recordId, value);
        }


        /// <summary>
        /// Delayed columns have no backing field: reads and writes go through
        /// GetDelayedPropertyValue and SetDelayedPropertyValue, and the string passed to them must
        /// equal the property name.
        /// </summary>
        [Persistent("FileName")]
        [DevExpress.Xpo.DbType("nvarchar(max)")]
        [Delayed()]
        public string FileName
        {
            get
            {
                return GetDelayedPropertyValue<string>("FileName");
            }
            set
            {
                SetDelayedPropertyValue<string>("FileName", value);
            }
        }

        [Persistent("DocumentType")]
        [Size(255)]
        public string DocumentType
        {
            get
            {
                return _documentType;
            }
            set
            {
                SetPropertyValue("DocumentType", ref _documentType, value);
            }
        }


        [Persistent("ProcessName")]
        [Size(255)]
        public string ProcessName
        {
            get => _processName;
            set => SetPropertyValue(nameof(ProcessName), ref _processName, value);
        }

        [Persistent("DocumentTag")]
        [DevExpress.Xpo.DbType("nvarchar(max)")]
        [Delayed()]
        public string DocumentTag
        {
            get
            {
                return GetDelayedPropertyValue<string>("DocumentTag");
            }
            set
            {
                SetDelayedPropertyValue<string>("DocumentTag", value);
            }
        }


        /// <summary>
        /// XPO pairs this reference with the collection on the FieldInfo side that carries the same
        /// association name.
        /// </summary>
        [Association("FieldInfo-DmsPendingDocuments")]
        public FieldInfo FieldInfo
        {
            get => _fieldInfo;
            set => SetPropertyValue(nameof(FieldInfo), ref _fieldInfo, value);
        }

        [Association("PendingDocument-Keywords")]
        public XPCollection<DmsKeyword> DmsKeywords => GetCollection<DmsKeyword>(nameof(DmsKeywords));

        [Persistent("DocIdentifier")]
        [DevExpress.Xpo.DbType("nvarchar(max)")]
        [Delayed()]
        public string DocIdentifier
        {
            get
            {
                return GetDelayedPropertyValue<string>("DocIdentifier");
            }
            set
            {
                SetDelayedPropertyValue<string>("DocIdentifier", value);
            }
        }

        #endregion
        #region constructors

        public DmsPendingDocument(Session session) : base(session)
        {
        }

        #endregion

        #region methods

        /// <summary>
        /// XPO calls AfterConstruction only for objects created in code, not for objects loaded
        /// from the database.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
        }

        protected override void OnDeleting()
        {
            // The keywords are deleted first so that no keyword row is left pointing at a document
            // that is gone; XPLiteObject removes its row at once, without deferred deletion.
            Session.Delete(DmsKeywords);
            
            base.OnDeleting();
        }

        #endregion
    }
}
