/*
 * Describes a transition between two activities of a campaign: Activity is the activity it leaves
 * from, NextActivity the one it leads to, with tasks, costs, a duration and an execution criteria
 * string attached. A reaction is treated as automatic when its Activity names it as AutoReaction;
 * ReactionType and IsAutoReaction report that regardless of the stored type, and deleting such a
 * reaction first clears the activity's AutoReaction. HistoryEntries lists the history rows
 * recording executions of this reaction.
 */
using DevExpress.Data;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;


namespace ValnoRo.Campaign
{
    /// <summary>
    /// Definiert eine einmalige Aktivität (ausgehende Reaktion) und einen Aufgabenschritt anderer Aktivitäten innerhalb einer Kampagne.
    /// </summary>
    
    [Persistent("AP_CM_REACTIONS")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Reaction : XPLiteObject
    {

        #region Fields
        private Guid fRID;
        private Activity fAID;
        private Activity fNEXT_AID;
        private ReactionType fReactionType;
        private string fExecutionCriteria;
        private int fOrdinal;
        private int fCOSTS;
        private DateTime fDATE_CREATE;
        private DateTime fDATE_MODIFIED;
        private DateTime fDURATION_DATE;
        private int fDURATION_TIME;
        private TimeUnits fDURATION_UNIT;
        private string fNAME;
        #endregion

        #region Properties
        [Key(true), Persistent("RID")]
        public Guid ID
        {
            get { return fRID; }
            set { SetPropertyValue<Guid>("ID", ref fRID, value); }
        }

        /// <summary>
        /// Source activity; this reaction appears in its outgoing list through the
        /// Activity-ReactionOut association.
        /// </summary>
        [Association("Activity-ReactionOut"), Persistent("AID")]
        public Activity Activity
        {
            get { return fAID; }
            set { SetPropertyValue<Activity>("Activity", ref fAID, value); }
        }

        /// <summary>
        /// Target activity; this reaction appears in its incoming list through the
        /// Activity-ReactionIn association.
        /// </summary>
        [Association("Activity-ReactionIn"), Persistent("NEXT_AID")]
        public Activity NextActivity
        {
            get { return fNEXT_AID; }
            set { SetPropertyValue<Activity>("NextActivity", ref fNEXT_AID, value); }
        }

        [Association("Reaktion-Tasks")]
        public XPCollection<Task> Tasks
        {
            get { return GetCollection<Task>("Tasks"); }
        }

        [Association("Reaction-HistoryEntries")]
        public XPCollection<HistoryEntry> HistoryEntries
        {
            get { return GetCollection<HistoryEntry>("HistoryEntries"); }
        }

        public ReactionType ReactionType
        {
            // Reports AutoReaction whenever the activity points to this reaction as its
            // AutoReaction, even if the stored field holds another type; otherwise the stored
            // field is returned.
            get
            {
                if (IsAutoReaction)
                    return ReactionType.AutoReaction;
                else
                    return fReactionType;
            }
            set
            {
                SetPropertyValue<ReactionType>("ReactionType", ref fReactionType, value);
            }
        }

        /// <summary>
        /// Free-text criteria stored as nvarchar(max); this class does not evaluate it.
        /// </summary>
        [DbType("nvarchar(max)")]
        public string ExecutionCriteria
        {
            get { return fExecutionCriteria; }
            set { SetPropertyValue<string>("ExecutionCriteria", ref fExecutionCriteria, value); }
        }

        public int Ordinal
        {
            get { return fOrdinal; }
            set { SetPropertyValue<int>("Ordinal", ref fOrdinal, value); }
        }

        [Persistent("COSTS")]
        public int Costs
        {
            get { return fCOSTS; }
            set { SetPropertyValue<int>("Costs", ref fCOSTS, value); }
        }

        [Persistent("DATE_CREATE")]
        public DateTime DateCreate
        {
            get { return fDATE_CREATE; }
            set { SetPropertyValue<DateTime>("DateCreate", ref fDATE_CREATE, value); }
        }

        [Persistent("DATE_MODIFIED")]
        public DateTime DateModified
        {
            get { return fDATE_MODIFIED; }
            set { SetPropertyValue<DateTime>("DateModified", ref fDATE_MODIFIED, value); }
        }

        [Persistent("DURATION_DATE")]
        public DateTime DurationDate
        {
            get { return fDURATION_DATE; }
            set { SetPropertyValue<DateTime>("DurationDate", ref fDURATION_DATE, value); }
        }

        [Persistent("DURATION_TIME")]
        public int DurationTime
        {
            get { return fDURATION_TIME; }
            set { SetPropertyValue<int>("DurationTime", ref fDURATION_TIME, value); }
        }

        [Persistent("DURATION_UNIT"), DbType("int")]
        public TimeUnits DurationUnit
        {
            get { return fDURATION_UNIT; }
            set { SetPropertyValue<TimeUnits>("DurationUnit", ref fDURATION_UNIT, value); }
        }

        [Persistent("NAME"), Size(50)]
        public string Name
        {
            get { return fNAME; }
            set { SetPropertyValue<string>("Name", ref fNAME, value); }
        }
        #endregion Properties
        #region Constructors and Destructors

        public Reaction(Session session)
              : base(session)
        {
        }

        public override void AfterConstruction()
        {
            ID = Guid.NewGuid();
            DateCreate = DateTime.Now;
            // New reactions default to TimeUnits.Immediately, with DurationTime left at 0.
            DurationUnit = TimeUnits.Immediately;
            base.AfterConstruction();
        }

        protected override void OnSaving()
        {
            DateModified = DateTime.Now;
            base.OnSaving();
        }

        protected override void OnDeleting()
        {
            // Clears the activity's AutoReaction before deletion so the activity does not keep
            // pointing at a deleted reaction; IsAutoReaction being true already means Activity is
            // not null.
            if(IsAutoReaction)
            {
                Activity.AutoReaction = null;
            }
            base.OnDeleting();
        }
        #endregion Constructors and Destructors

        #region Methods
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Generic Myobjectholder
        /// </summary>
        [NonPersistent]
        public object UserObject { get; set; }

        [NonPersistent]
        public bool IsAutoReaction
        {
            get
            {
                // Reading this property has a side effect: when true, it writes AutoReaction into
                // the stored type through SetPropertyValue, which counts as a change if the stored
                // type differed.
                if (Activity != null && Activity.AutoReaction == this)
                    ReactionType = ReactionType.AutoReaction;

                return Activity != null && Activity.AutoReaction == this;
            }
        }

        public Task AddTask(string description, string taskName)
        {
            // The task is created in this session with Reaction set to this and added to Tasks; it
            // is saved only when the session commits.
            Task item = new Task(this.Session) { Description = description, TaskName = taskName , Reaction = this};
            Tasks.Add(item);
            return item;         
        }

        public void RemoveTask(Task task)
        {
            // A null task is ignored. Removing it from the association collection unlinks it from
            // this reaction; the Task object itself is not deleted here.
            if(task != null)
            {
                Tasks.Remove(task);
            }
        }
        #endregion Methods
    }
}
