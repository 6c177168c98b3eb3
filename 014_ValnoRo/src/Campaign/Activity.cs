/*
 * Maps one campaign activity row of AP_CM_ACTIVITIES through XPO, linking it to its ActivityType
 * and Campaign and exposing the reactions, history entries, rights, address links and copy rules
 * associated with it. Scalar properties write through SetPropertyValue so XPO tracks each change,
 * while AutoReaction does the same work by hand. A new instance gets its key, creation time and
 * cleared options in AfterConstruction, and each save stamps DateModified in OnSaving.
 */
using System;
using ValnoRo.Database.Schema;
using DevExpress.Xpo;
using log4net;

namespace ValnoRo.Campaign
{
    [Persistent("AP_CM_ACTIVITIES")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Activity : XPLiteObject
    {
        private Guid _fAid;
        private ActivityType _fActid;
        private Campaign _fCid;
        private Reaction _autoReaction;
        private TimeSpan _autoReactionDuration;
        private ActivityOptions _fActivityOptions;
        private bool _fCanEnd;
        private DateTime _fDateCreate;
        private DateTime _fDateModified;
        private string _fDetails;
        private string _fEditor;
        private string _fDocumentpath;
        private bool _fLoopEnabled;
        private int _fLoopMaxcount;
        private string _fName;

        [Key(true)]
        [Persistent("AID")]
        public Guid ID
        {
            get => _fAid;

            set => SetPropertyValue("ID", ref _fAid, value);
        }

        /// <summary>
        /// Pairs by name with ActivityType.Activities; XPO matches both ends of an association by
        /// this name, so renaming only one side breaks the link.
        /// </summary>
        [Association("ActivityType-Activities")]
        [Persistent("ACTID")]
        public ActivityType ActivityType
        {
            get => _fActid;

            set => SetPropertyValue("ActivityType", ref _fActid, value);
        }

        [Association("Campaign-Activities")]
        [Persistent("CID")]
        public Campaign Campaign
        {
            get => _fCid;

            set => SetPropertyValue("Campaign", ref _fCid, value);
        }

        /// <summary>
        /// ReactionsIn and ReactionsOut use different association names, so XPO fills them from
        /// different reference members on Reaction and the two sets never mix.
        /// </summary>
        [Association("Activity-ReactionIn")]
        public XPCollection<Reaction> ReactionsIn => GetCollection<Reaction>("ReactionsIn");

        [Association("Activity-HistoryEntries")]
        public XPCollection<HistoryEntry> HistoryEntries => GetCollection<HistoryEntry>("HistoryEntries");

        [Association("Activity-ReactionOut")]
        public XPCollection<Reaction> ReactionsOut => GetCollection<Reaction>("ReactionsOut");

        [Association("Activity-Rights")]
        public XPCollection<VariableRight> VariableRights => GetCollection<VariableRight>("VariableRights");

        [Association("Activity-AdressLinks")]
        public XPCollection<AdressActivity> AdressLinks => GetCollection<AdressActivity>("AdressLinks");

        [Association("Activity-CopyRules")]
        public XPCollection<CopyRule> CopyRules => GetCollection<CopyRule>("CopyRules");

        /// <summary>
        /// Has no Association attribute, so it is a plain reference column and setting it adds this
        /// activity to no Reaction collection.
        /// </summary>
        [Persistent("RID_AUTOREACTION")]
        public Reaction AutoReaction
        {
            get => _autoReaction;
            set
            {
                // Reference comparison: assigning the same Reaction instance again raises no
                // change.
                if (_autoReaction == value)
                    return;

                _autoReaction = value;
                // While XPO loads the object from the database the field is filled without
                // notification, so loading does not mark the object as modified; later assignments
                // reach OnChanged.
                if (IsLoading)
                    return;

                OnChanged("AutoReaction");
            }
        }

        [Persistent("AUTO_REACTION_DURATION")]
        public TimeSpan AutoReactionDuration
        {
            get => _autoReactionDuration;
            set => SetPropertyValue("AutoReactionDuration", ref _autoReactionDuration, value);
        }


        /// <summary>
        /// Holds ActivityOptions flags; after construction the value is 0, meaning neither flag is
        /// set.
        /// </summary>
        [Persistent("ACTIVITY_OPTIONS")]
        public ActivityOptions CurrentActivityOptions
        {
            get => _fActivityOptions;
            set => SetPropertyValue("CurrentActivityOptions", ref _fActivityOptions, value);
        }

        [Persistent("CAN_END")]
        public bool CanEnd
        {
            get => _fCanEnd;
            set => SetPropertyValue("CanEnd", ref _fCanEnd, value);
        }

        [Persistent("DATE_CREATE")]
        public DateTime DateCreate
        {
            get => _fDateCreate;
            set => SetPropertyValue("DateCreate", ref _fDateCreate, value);
        }

        [Persistent("DATE_MODIFIED")]
        public DateTime DateModified
        {
            get => _fDateModified;
            set => SetPropertyValue("DateModified", ref _fDateModified, value);
        }

        [Persistent("DETAILS")]
        [DbType("text")]
        public string Details
        {
            get => _fDetails;
            set => SetPropertyValue("Details", ref _fDetails, value);
        }

        [Persistent("EDITOR")]
        [Size(50)]
        public string Editor
        {
            get => _fEditor;
            set => SetPropertyValue("Editor", ref _fEditor, value);
        }

        [Persistent("DOCUMENTPATH")]
        [Size(255)]
        public string DocumentPath
        {
            get => _fDocumentpath;
            set => SetPropertyValue("DocumentPath", ref _fDocumentpath, value);
        }

        [Persistent("LOOP_ENABLED")]
        public bool LoopEnabled
        {
            get => _fLoopEnabled;
            set => SetPropertyValue("LoopEnabled", ref _fLoopEnabled, value);
        }

        [Persistent("LOOP_MAXCOUNT")]
        public int LoopMaxCount
        {
            get => _fLoopMaxcount;
            set => SetPropertyValue("LoopMaxCount", ref _fLoopMaxcount, value);
        }

        [Size(255)]
        [Persistent("NAME")]
        public string Name
        {
            get => _fName;
            set => SetPropertyValue("Name", ref _fName, value);
        }


        /// <summary>
        /// Kept only in memory for callers to attach their own data; XPO neither saves nor loads
        /// it.
        /// </summary>
        [NonPersistent]
        public object UserObject { get; set; }

        public Activity(Session session) : base(session)
        {
        }

        /// <summary>
        /// XPO calls this only for objects created in code, not for rows loaded from the database,
        /// so loaded activities keep their stored ID and DateCreate.
        /// </summary>
        public override void AfterConstruction()
        {
            ID = Guid.NewGuid();
            DateCreate = DateTime.Now;
            // Casting 0 to the flags enum clears both AllowSelectNextActivityManually and
            // NotAllowSelectNextActivityManually.
            CurrentActivityOptions = 0;
            base.AfterConstruction();
        }

        protected override void OnSaving()
        {
            // Local time, set on every save including the first.
            DateModified = DateTime.Now;
            base.OnSaving();
        }

        public override string ToString()
        {
            // Returns null when Name has not been set.
            return Name;
        }

        /// <summary>
        /// Bit values 1 and 2 can be combined; there is no named zero member, so 0 stands for no
        /// option.
        /// </summary>
        [Flags]
        public enum ActivityOptions
        {
            AllowSelectNextActivityManually = 1,
            NotAllowSelectNextActivityManually = 2
        }

        /// <summary>
        /// Takes the AdressActivity being handled and the Reaction chosen for it.
        /// </summary>
        public delegate void ExecuteTaskHandler(AdressActivity adressActivity, Reaction reactionChoose);
    }
}
