/*
 * Stores one address's position inside a campaign as an XPO object: the address, the activity it
 * currently sits on, its campaign, deadline, editors, costs, loop count and priority. Moving to
 * another activity or changing the deadline recomputes AutoRunDate when the activity carries an
 * automatic reaction, so the order in which Deadline and Activity are set changes the result.
 * Per-address variable values live in VariableValues, and the campaign's VariableLinks supply
 * defaults when no own value exists. History rows are created through AddToHistory and read back
 * through HistoryEntries or GetHistroy, both matching HistoryEntry.AddressActivityId against this
 * object.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ValnoRo.Database.Data;
using ValnoRo.Database.BusinessObjects.Schema;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValnoRo.Campaign
{
    /// <summary>
    /// Repräsentiert einen Adressaktivitätsdatensatz, der die Verknüpfung zwischen einer Adresse, einer Aktivität, einer Kampagne und anderen relevanten Informationen herstellt. Diese Klasse wird verwendet, um den Status und die Historie von Kampagnenaktivitäten für einzelne Adressen zu verfolgen.
    /// </summary>
    [Persistent("AP_CM_ACTIVITY_ADR_INFO"), OptimisticLocking]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]

    public class AdressActivity : XPLiteObject
    {
        /*
         *  ADR_ID-int-4-Sta;
            —Aktuelle Adresse ID
        */
        #region Fields

        /*
         * RAID-uniqueidentifier-16-Sta;
            —Primary Key        */
        private Guid _fRaid;
        private Address _address;
        private Activity _fAid;
        /// <summary>
        /// Written by the Activity and Deadline setters; null when the current activity has no
        /// automatic reaction or no activity is set.
        /// </summary>
        private DateTime? _autoRunDate;
        private bool _ignoreInMaintenance;

        /*
         * CID-uniqueidentifier-16-Sta;
            —Kampagnen ID
        */
        private Campaign _fCid;
        private string _fComment;
        private int _fCosts;
        private DateTime _fDateCreate;
        private DateTime _fDateModified;
        private DateTime? _fDeadline;
        private string _fAssignedEditor;
        private string _fEditorUsername;
        /*
         * LOOPCOUNT-int-4-Sta;
            —Anzahl Schleifendurchläufe innerhalb einer Kampagne
        */
        private int? _fLoopcount;
        private CampaignPriority _fPriority;

        #endregion


        #region Static Properties and Methods

        #endregion


        #region Properties

        /// <summary>
        /// Set in AfterConstruction for objects created in memory; rows loaded from the database
        /// keep their stored RAID.
        /// </summary>
        [Key(true), Persistent("RAID")]
        public Guid ID
        {
            get { return _fRaid; }
            set { SetPropertyValue<Guid>("ID", ref _fRaid, value); }
        }

        /// <summary>
        /// Indexed reference to the address; the association name Address-AdressActivities must be
        /// the same on the Address side for XPO to pair both ends.
        /// </summary>
        [Persistent("ADR_ID"), Association("Address-AdressActivities"), Indexed()]
        public Address Address
        {
            get
            {
                return _address;
            }
            set
            {
                SetPropertyValue<Address>("Address", ref _address, value);
            }
        }

        [NonPersistent]
        public string AddressDisplayString
        {
            get
            {
                // Returns an empty string, not null, when no address is linked.
                if (Address == null)
                {
                    return "";
                }
                return Address.GetDisplayNameForScope(DisplayFormatScope.Campaings, true);
            }
        }

        [Persistent("AID"), Association("Activity-AdressLinks")]
        public Activity Activity
        {
            get
            {
                return _fAid;
            }
            set
            {
                // Skipped while XPO loads the object from the database, so a stored AutoRunDate is
                // not overwritten, and skipped when the same activity is assigned again.
                if (!IsLoading && _fAid != value)
                {
                    // Clearing the activity also clears the scheduled automatic run.
                    if (value == null)
                    {
                        AutoRunDate = null;
                    }
                    else
                    {
                        // An activity counts as automatic when it has an AutoReaction or any
                        // outgoing reaction of type AutoReaction or AutoReactionWithCondition.
                        if (value.AutoReaction != null || value.ReactionsOut.Any(r => r.ReactionType == ReactionType.AutoReaction || r.ReactionType == ReactionType.AutoReactionWithCondition))
                        {
                            TimeSpan duration = value.AutoReactionDuration;
                            // Example: with Deadline 09:00 and an AutoReactionDuration of 2 hours,
                            // AutoRunDate becomes 11:00; with no deadline the run is due at the
                            // current time and the duration is not used.
                            if (Deadline != null)
                                AutoRunDate = Deadline + duration;
                            else
                                AutoRunDate = DateTime.Now;
                        }
                        else
                        {
                            AutoRunDate = null;
                        }
                    }
                }

                // The new activity is stored only after AutoRunDate has been computed, so the
                // checks above still compare against the previous activity.
                SetPropertyValue("Activity", ref _fAid, value);
            }
        }


        [Persistent("AUTORUN_DATE")]
        public DateTime? AutoRunDate
        {
            get
            {
                return _autoRunDate;
            }
            set
            {
                SetPropertyValue("AutoRunDate", ref _autoRunDate, value);
            }
        }

        [Persistent("IGNORE_IM_MAINTENANCE")]
        public bool IgnoreInMaintenance
        {
            get
            {
                return _ignoreInMaintenance;
            }
            set
            {
                SetPropertyValue("IgnoreInMaintenance", ref _ignoreInMaintenance, value);
            }
        }


        [Association("Campaign-AdressLinks"), Persistent("CID")]
        public Campaign Campaign
        {
            get { return _fCid; }
            set { SetPropertyValue<Campaign>("Campaign", ref _fCid, value); }
        }

        [Association("AdressActivity-Links")]
        public XPCollection<AdressActivityLink> Links
        {
            get { return GetCollection<AdressActivityLink>("Links"); }
        }

        [Association("AdressActivity-VariableValues")]
        public XPCollection<VariableValue> VariableValues
        {
            get { return GetCollection<VariableValue>("VariableValues"); }
        }

        /// <summary>
        /// Erhalte-Historie-Einträge für den Adressaktivitäts-Datensatz
        /// </summary>
        public XPCollection<HistoryEntry> HistoryEntries
        {
            // Builds a new collection on every read, filtered on HistoryEntry.AddressActivityId,
            // because HistoryEntry declares no association back to this class.
            get { return new XPCollection<HistoryEntry>(Session, (CriteriaOperator)new BinaryOperator("AddressActivityId", this)); }
        }

        [Persistent("COMMENT")]
        [DbType("text")]
        public string Comment
        {
            get { return _fComment; }
            set { SetPropertyValue("Comment", ref _fComment, value); }
        }

        [Persistent("COSTS")]
        public int Costs
        {
            get { return _fCosts; }
            set { SetPropertyValue<int>("Costs", ref _fCosts, value); }
        }

        [Persistent("DATE_CREATE")]
        public DateTime DateCreate
        {
            get { return _fDateCreate; }
            set { SetPropertyValue<DateTime>("DateCreate", ref _fDateCreate, value); }
        }

        [Persistent("DATE_MODIFIED")]
        public DateTime DateModified
        {
            get { return _fDateModified; }
            set { SetPropertyValue<DateTime>("DateModified", ref _fDateModified, value); }
        }

        /*
         * DEADLINE-datetime-8-Null;
            —Die Frist zur Füllung und zum Abschluss der Activity
        */
        [Persistent("DEADLINE")]
        public DateTime? Deadline
        {
            get { return _fDeadline; }
            set
            {
                // Same guards as in the Activity setter: no recalculation while loading or when
                // the value is unchanged.
                if (!IsLoading)
                {
                    if (_fDeadline != value)
                    {
                        // Only an explicit AutoReaction on the activity triggers the recalculation
                        // here; outgoing automatic reactions alone do not, unlike in the Activity
                        // setter.
                        if (Activity != null && Activity.AutoReaction != null)
                        {
                            // Clearing the deadline leaves AutoRunDate as it was. Example:
                            // deadline 14:00 plus a duration of 30 minutes gives an AutoRunDate of
                            // 14:30.
                            if (value.HasValue)
                            {
                                TimeSpan duration = Activity.AutoReactionDuration;
                                AutoRunDate = value + duration;
                            }
                        }
                    }
                }

                SetPropertyValue("Deadline", ref _fDeadline, value);
            }
        }
        [Size(50), Persistent("ASSIGNED_EDITOR")]
        public string AssignedEditor
        {
            get { return _fAssignedEditor; }
            set { SetPropertyValue("AssignedEditor", ref _fAssignedEditor, value); }
        }

        [Size(50), Persistent("EDITOR_USERNAME")]
        public string Editor
        {
            get { return _fEditorUsername; }
            set { SetPropertyValue("Editor", ref _fEditorUsername, value); }
        }

        [Persistent("LOOPCOUNT")]
        public int? LoopCount
        {
            get { return _fLoopcount; }
            set { SetPropertyValue("LoopCount", ref _fLoopcount, value); }
        }

        [Persistent("PRIORITY")]
        public CampaignPriority Priority
        {
            get { return _fPriority; }
            set { SetPropertyValue<CampaignPriority>("Priority", ref _fPriority, value); }
        }


        #endregion
        #region Methods

        public AdressActivity(Session session) : base(session) { }
        /// <summary>
        /// This method is called when the object gets created in memory, and not loaded from the database
        /// </summary>
        public override void AfterConstruction()
        {
            //Generate a new GUID as Primary Key
            this.ID = Guid.NewGuid();
            // DateCreate is set only here, for objects created in memory; loaded objects keep
            // their stored value.
            DateCreate = DateTime.Now;
            base.AfterConstruction();
        }

        protected override void OnSaving()
        {
            // Stamps the local time each time the object is saved.
            DateModified = DateTime.Now;
            base.OnSaving();
        }

        public IList<HistoryEntry> GetHistroy()
        {
            try
            {
                // Queries the session for all history rows whose reference points to this record's
                // ID and returns them newest first; an empty list comes back when none exist.
                return new XPQuery<HistoryEntry>(Session).Where(his => his.AddressActivityId.ID == ID).OrderByDescending(his => his.DateCreate).ToList();
            }
            catch (Exception exc)
            {
                // Logs and rethrows, so the caller still receives the original exception.
                GardatraMain.Logger.Error("Error in GetHistroy", exc);
                throw;
            }
        }

        public HistoryEntry AddToHistory(Reaction reaction, string editor)
        {
            // The entry is created in this object's session and not saved here; its ID and
            // DateCreate come from HistoryEntry.AfterConstruction, and it is stored only when the
            // session's changes are committed.
            HistoryEntry newHistoryEntry = new HistoryEntry(this.Session);
            newHistoryEntry.Editor = editor;
            // Takes the activity current at the moment of the call; calling this after the
            // Activity setter has moved on records the new activity instead.
            newHistoryEntry.Activitiy = Activity;
            newHistoryEntry.ReactionId = reaction;
            newHistoryEntry.AddressActivityId = this;
            return newHistoryEntry;
        }

        /// <summary>
        /// Gibt den aktuellsten Wert der Variablen zurück
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        public string GetVariableValue(Variable variable)
        {
            //AdressActivity
            VariableValue variableValue = VariableValues.Where(vv => vv.Variable == variable && vv.AdressActivity == this).FirstOrDefault();
            // Lookup order: this address's own value first, then the campaign's default for the
            // variable, then an empty string. Example: no own VariableValue but a VariableLink
            // whose DefaultValue is "A" gives "A".
            if (variableValue != null)
            {
                // Transaction reload for values that are set in other sessions
                variableValue.Reload();
                return variableValue.CurrentValue;
            }

            //Campaign
            VariableLink varLink = Campaign.VariableLinks.Where(link => link.Variable == variable).FirstOrDefault();
            // Campaign must be set, because its VariableLinks are read whenever no own value
            // exists.
            if (varLink != null)
            {                
                return varLink.DefaultValue;
            }
            
            return String.Empty;


        }


        /// <summary>
        /// Sets the value of the linked Variable for this address, creating the value entry if needed.
        /// </summary>
        /// <param name="link"></param>
        /// <param name="newValue"></param>
        public VariableValue SetVariableValue(VariableLink link, string newValue)
        {
            try
            {
                // Matches only on the link's Variable; the link's DefaultValue plays no part here.
                VariableValue varValue = VariableValues.Where(v => v.Variable == link.Variable && v.AdressActivity == this).FirstOrDefault();
                // A missing entry is created in the same session and attached to this record; it
                // is saved only when the session commits.
                if (varValue == null)
                {
                    varValue = new VariableValue(Session);
                    varValue.AdressActivity = this;
                    varValue.Variable = link.Variable;

                }
                // Overwrites whatever value the entry held before.
                varValue.CurrentValue = newValue;
                return varValue;
            }
            catch (Exception exc)
            {
                // Errors are logged and reported as a null return rather than an exception, so
                // callers must check for null.
                GardatraMain.Logger.Error("Error in SetVariableValue", exc);
                return null;
            }
        }
        #endregion
    }
}
