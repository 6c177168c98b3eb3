namespace ValnoRo.Campaign
{
    using System;

    using DevExpress.Xpo;

    /// <summary>
    /// Represents a right for a variable in a campaign.
    /// </summary>
    [Persistent("AP_CM_VARIABLE_RIGHTS"), GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class VariableRight : XPLiteObject
    {
        /// <summary>
        /// Defines the different types of rights that can be assigned to a variable.
        /// </summary>
        public enum RightFlag
        {
            /// <summary>
            /// The values start at 1, so 0, the default of an unset int field, matches no member;
            /// the numbers are stored in ACCESSRIGHT.
            /// </summary>
            Default = 1, 
            MustEnter = 2, 
            ReadOnly = 3, 
            Hidden = 4,
        }

        private Guid fVLRID;

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        [Key(true), Persistent("VLRID")]
        public Guid ID
        {
            get { return fVLRID; }
            set { SetPropertyValue("ID", ref fVLRID, value); }
        }

        private VariableLink fVLID;

        /// <summary>
        /// Gets or sets the variable link.
        /// </summary>
        /// <returns>
        /// The variable link.
        /// </returns>
        [Association("VariableLink-Rights"), Persistent("VLID")]
        public VariableLink VariableLink
        {
            get { return fVLID; }
            set { SetPropertyValue("VariableLink", ref fVLID, value); }
        }


        /// <summary>
        /// A right applies to one variable link within one activity; CID also references the
        /// campaign directly.
        /// </summary>
        private Activity fAID;

        /// <summary>
        /// Gets or sets the ID of the activity.
        /// </summary>
        [Association("Activity-Rights"), Persistent("AID")]
        public Activity Activity
        {
            get { return fAID; }
            set { SetPropertyValue("Activity", ref fAID, value); }
        }

        private Campaign fCID;

        /// <summary>
        /// Gets or sets the campaign.
        /// </summary>
        [Association("Campaign-VariableRights"), Persistent("CID")]
        public Campaign CID
        {
            get { return fCID; }
            set { SetPropertyValue("CID", ref fCID, value); }
        }

        private RightFlag fACCESSRIGHT;

        /// <summary>
        /// Gets or sets the access right.
        /// </summary>
        /// <value>
        /// The access right.
        /// </value>
        [Persistent("ACCESSRIGHT"), DbType("int")]
        public RightFlag AccessRight
        {
            get { return fACCESSRIGHT; }
            set { SetPropertyValue("AccessRight", ref fACCESSRIGHT, value); }
        }

        private DateTime fDATE_CREATE;

        /// <summary>
        /// Gets or sets the date when the item was created.
        /// </summary>
        [Persistent("DATE_CREATE")]
        public DateTime DateCreate
        {
            get { return fDATE_CREATE; }
            set { SetPropertyValue("DateCreate", ref fDATE_CREATE, value); }
        }

        private DateTime fDATE_MODIFIED;

        /// <summary>
        /// Gets or sets the date when the item was last modified.
        /// </summary>
        [Persistent("DATE_MODIFIED")]
        public DateTime DateModified
        {
            get { return fDATE_MODIFIED; }
            set { SetPropertyValue("DateModified", ref fDATE_MODIFIED, value); }
        }

        /// <summary>
        /// Initializes a new instance of the VariableRight class.
        /// </summary>
        /// <param name="session">The Session instance.</param>
        public VariableRight(Session session) : base(session) { }

        /// <summary>
        /// Performs actions after the construction of an object.
        /// </summary>
        public override void AfterConstruction()
        {
            this.ID = Guid.NewGuid();
            this.DateCreate = DateTime.Now;

            base.AfterConstruction();
        }

        /// <summary>
        /// Executes the code before the entity is saved.
        /// </summary>
        protected override void OnSaving()
        {
            DateModified = DateTime.Now;

            base.OnSaving();
        }
    }
}
