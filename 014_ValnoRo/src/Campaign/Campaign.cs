/*
 * Holds a campaign: its name, area, state, options, exit task and durations, plus the activities,
 * variable links, variable rights and address records tied to it through XPO associations.
 * START_AID names the starting activity; AddAddressToCampaign places a new address record on that
 * activity, and GetStartActivity finds it among Activities. AdressLinksActive queries only address
 * records that currently sit on an activity, and IsAdressAssigned uses it to tell whether an
 * address is already in progress. AddActivity and AddVariable create child objects in the same
 * session, linked to this campaign, without saving them.
 */
using ValnoRo.Exceptions;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;
using System.Linq;


namespace ValnoRo.Campaign
{
    /// <summary>
    /// Kampagne mit ihren Aktivitäten, Variablen und den zugeordneten Adressen.
    /// </summary>
    [Persistent("AP_CM_CAMPAIGNS")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Campaign : XPLiteObject
    {
        #region Enumerations
        /// <summary>
        /// Stored in OPTIONS as its integer position (NoOptions 0, NoMultipleAddressesAllowed 1,
        /// MultipleAddressesAllowed 2), so the member order must not change.
        /// </summary>
        public enum CampaignOptions
        {
            NoOptions,
            NoMultipleAddressesAllowed,
            MultipleAddressesAllowed,
        }

        /// <summary>
        /// Stored in STATE as an integer: InActiv is 0, Activ is 1.
        /// </summary>
        public enum CampaignState
        {
            InActiv,
            Activ,
        }

        /// <summary>
        /// Stored in EXIT_CAMPAIGN_TASK as an integer: DoNothing is 0, CreateContact is 1.
        /// </summary>
        public enum CampaignExitTask
        {
            DoNothing,
            CreateContact,
        }
        #endregion

        #region Fields
        private Guid _fCid;
        private DateTime _fDateCreate;
        private DateTime _fDateModified;
        private string _fDetails;
        private DateTime _fDurationDate;
        private int _fDurationTime;
        private int _fDurationUnit;
        private CampaignExitTask _fExitCampaignTask;
        private string _fName;
        private string _fArea;
        /// <summary>
        /// Key of the starting activity; Guid.Empty until one has been set.
        /// </summary>
        private Guid _fStartAid;
        private CampaignState _fState;
        private CampaignOptions _fOptions;

        private bool _personalDataAvailable;
        private string _reasonForForwarding;

        #endregion

        #region Properties

        /// <summary>
        /// AfterConstruction assigns a new GUID to each campaign created in memory; loaded
        /// campaigns keep their stored CID.
        /// </summary>
        [Key(true), Persistent("CID")]
        public Guid ID
        {
            get { return _fCid; }
            set { SetPropertyValue("ID", ref _fCid, value); }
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

        [DbType("text")]
        public string Details
        {
            get { return _fDetails; }
            set { SetPropertyValue("Details", ref _fDetails, value); }
        }

        [Persistent("DURATION_DATE")]
        public DateTime DurationDate
        {
            get { return _fDurationDate; }
            set { SetPropertyValue<DateTime>("DurationDate", ref _fDurationDate, value); }
        }

        [Persistent("DURATION_TIME")]
        public int DurationTime
        {
            get { return _fDurationTime; }
            set { SetPropertyValue<int>("DurationTime", ref _fDurationTime, value); }
        }

        [Persistent("DURATION_UNIT")]
        public int DurationUnit
        {
            get { return _fDurationUnit; }
            set { SetPropertyValue<int>("DurationUnit", ref _fDurationUnit, value); }
        }

        [Persistent("EXIT_CAMPAIGN_TASK"), DbType("int")]
        public CampaignExitTask ExitCampaignTask
        {
            get { return _fExitCampaignTask; }
            set { SetPropertyValue<CampaignExitTask>("ExitCampaignTask", ref _fExitCampaignTask, value); }
        }

        [Size(50), Persistent("NAME")]
        public string Name
        {
            get { return _fName; }
            set { SetPropertyValue("Name", ref _fName, value); }
        }

        [Size(50), Persistent("AREA")]
        public string Area
        {
            get { return _fArea; }
            set
            {
                // A null area is stored as "System", so Area never becomes null through this
                // setter.
                if (value == null)
                    SetPropertyValue("Area", ref _fArea, "System");
                else
                    SetPropertyValue("Area", ref _fArea, value);
            }
        }

        public bool PersonalDataAvailable
        {
            get { return _personalDataAvailable; }
            set { SetPropertyValue("PersonalDataAvailable", ref _personalDataAvailable, value); }
        }
        public string ReasonForForwarding
        {
            get { return _reasonForForwarding; }
            set { SetPropertyValue("ReasonForForwarding", ref _reasonForForwarding, value); }
        }
        /*
         *START_AID-uniqueidentifier-16-Null;
            —ID der ‚Starter‘-Aktivität in der Kampagne
        */
        public Guid START_AID
        {
            get { return _fStartAid; }
            set { SetPropertyValue("START_AID", ref _fStartAid, value); }
        }

        [Persistent("STATE"), DbType("int")]
        public CampaignState State
        {
            get { return _fState; }
            set { SetPropertyValue<CampaignState>("State", ref _fState, value); }
        }

        [Persistent("OPTIONS"), DbType("int")]
        public CampaignOptions Options
        {
            get { return _fOptions; }
            set { SetPropertyValue<CampaignOptions>("Options", ref _fOptions, value); }
        }

        [Association("Campaign-Activities")]
        public XPCollection<Activity> Activities
        {
            get { return GetCollection<Activity>("Activities"); }
        }

        [Association("Campaign-VariableLinks")]
        public XPCollection<VariableLink> VariableLinks
        {
            get { return GetCollection<VariableLink>("VariableLinks"); }
        }

        [Association("Campaign-VariableRights")]
        public XPCollection<VariableRight> VariableRights
        {
            get { return GetCollection<VariableRight>("VariableRights"); }
        }

        [Association("Campaign-AdressLinks")]
        public XPCollection<AdressActivity> AdressLinks
        {
            get { return GetCollection<AdressActivity>("AdressLinks"); }
        }

        /// <summary>
        /// Returns all Adresslinks which are active (meaning they have an activity)
        /// </summary>
        [NonPersistent]
        public XPCollection<AdressActivity> AdressLinksActive
        {
            get
            {
                // Builds a new collection on every read with the criteria Activity IS NOT NULL AND
                // Campaign = this; address records whose activity was cleared drop out.
                NotOperator notOperator = new NotOperator(new NullOperator("Activity"));
                GroupOperator groupOperator = new GroupOperator();
                groupOperator.OperatorType = GroupOperatorType.And;
                BinaryOperator binaryOperator = new BinaryOperator("Campaign", this);
                groupOperator.Operands.Add(notOperator);
                groupOperator.Operands.Add(binaryOperator);
                return new XPCollection<AdressActivity>(Session, groupOperator);
            }
        }
        #endregion

        #region Methods

        public Campaign(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            //Generate a new GUID as Primary Key
            this.ID = Guid.NewGuid();
            // DateCreate is set only for campaigns created in memory.
            DateCreate = DateTime.Now;
            base.AfterConstruction();
        }
        protected override void OnSaving()
        {
            // Stamps the local time on each save.
            DateModified = DateTime.Now;
            base.OnSaving();
        }

        public Activity AddActivity(string name, ActivityType type)
        {
            // Delegates to the parameterless overload, then sets name and type.
            Activity activity = AddActivity();
            activity.Name = name;
            activity.ActivityType = type;
            return activity;
        }

        public Activity AddActivity()
        {
            // Setting Campaign places the new activity into the Activities association; nothing is
            // saved here.
            return new Activity(Session) { Campaign = this };
        }

        public VariableLink AddVariable(Variable variable)
        {
            // Links the variable to this campaign in the same session; no check for an existing
            // link to the same variable is made.
            return new VariableLink(Session) {  Campaign = this, Variable= variable };
        }


        public bool IsAdressAssigned(int addressId)
        {
            try
            {
                // True only when a record for the given address ID exists with an activity set;
                // records whose activity was cleared do not count. All active records of this
                // campaign are loaded first, then filtered in memory.
                return AdressLinksActive.Where(a => a.Address != null && a.Address.ID == addressId && a.Campaign == this && a.Activity != null).FirstOrDefault() != null;
            }
            catch (Exception exc)
            {
                // Logs and rethrows the caught exception.
                GardatraMain.Logger.Error("Error IsAdressAssigned", exc);
                throw exc;
            }
        }

        public AdressActivity AddAddressToCampaign(int addressId)
        {
            // Loads the address by its integer key; a missing address raises GardatraBaseException
            // before any record is created.
            Database.Data.Address address = Session.GetObjectByKey<Database.Data.Address>(addressId);
            if (address == null)
            {
                throw new Exceptions.GardatraBaseException("The Address with ID " + addressId.ToString() + " does not exsist");
            }
            // Reloaded because setting Number1/2 may cause a rehashing that may break the primary key consistency.
            address.Reload();

            // Declared outside the try so the catch block can delete a partly built record.
            AdressActivity newAddressLink = null;
            try
            {
                newAddressLink = new AdressActivity(Session);
                // Activity is set before Address and Campaign while Deadline is still null, so
                // when the start activity is automatic the Activity setter schedules AutoRunDate
                // at the current time. If START_AID matches no activity, the record starts without
                // an activity and AdressLinksActive does not include it.
                newAddressLink.Activity = Session.GetObjectByKey<Activity>(START_AID);
                newAddressLink.Address = address;                
                newAddressLink.Campaign = this;
                // Nothing is committed here; the record is stored only when the session's changes
                // are committed.
                return newAddressLink;
            }
            catch (Exception exc)
            {
                GardatraMain.Logger.Error("Error creating AdressActivity", exc);
                    // On deadlocks in the recursion there can be left some orphan AdressLinks(AdressActivity). For this reason we go for a design like this:
                    // Delete all AP_CM_ACTIVITY_ADR_INFO entries that are not linked to a campaign anymore.
                    GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.ExecuteSql(@"DELETE [AP_CM_ACTIVITY_ADR_INFO]  FROM [AP_CM_ACTIVITY_ADR_INFO] 
                                                                    LEFT OUTER JOIN [AP_CM_CAMPAIGNS] ON [AP_CM_ACTIVITY_ADR_INFO].[CID] = [AP_CM_CAMPAIGNS].[CID]
                                                                    WHERE [AP_CM_CAMPAIGNS].[CID] IS NULL", 60);
                // Marks the partly built record for deletion in this session, then rethrows the
                // original exception.
                if (newAddressLink != null)
                    newAddressLink.Delete();

                throw;
            }

        }

        public Activity GetStartActivity()
        {
            // Linear search through Activities by ID; returns null when START_AID is empty or not
            // among this campaign's activities.
            foreach (Activity act in Activities)
            {
                if (act.ID == START_AID)
                    return act;
            }
         
            return null;
        }

        /// <summary>
        ///     Returns the name of the campaign
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null when no name has been set.
            return Name;
        }

        #endregion
    }
}
