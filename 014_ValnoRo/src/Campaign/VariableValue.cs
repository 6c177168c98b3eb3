namespace ValnoRo.Campaign
{
    using System;

    using DevExpress.Xpo;

    /// <summary>
    /// Represents a value of a variable.
    /// </summary>    
    [Persistent("AP_CM_VARIABLE_VALUES"), GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class VariableValue : XPLiteObject
    {
        private Guid fRVVID;

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        [Key(true), Persistent("RVVID")]
        public Guid ID
        {
            get { return fRVVID; }
            set { SetPropertyValue("ID", ref fRVVID, value); }
        }

        private AdressActivity fRAID;

        [Association("AdressActivity-VariableValues"), Persistent("RAID")]
        public AdressActivity AdressActivity
        {
            get { return fRAID; }
            set { SetPropertyValue("AdressActivity", ref fRAID, value); }
        }

        private Variable fVID;

        /// <summary>
        /// Gets or sets the ID of the variable.
        /// </summary>
        [Association("Variable-VariableValues"), Persistent("VID")]
        public Variable Variable
        {
            get { return fVID; }
            set { SetPropertyValue("Variable", ref fVID, value); }
        }

        private string fCURRENT_VALUE;

        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        [Persistent("CURRENT_VALUE"), Size(255)]
        public string CurrentValue
        {
            get { return fCURRENT_VALUE; }
            // The property name passed here is the column name, not CurrentValue, so change
            // notifications carry the name "CURRENT_VALUE".
            set { SetPropertyValue("CURRENT_VALUE", ref fCURRENT_VALUE, value); }
        }

        private DateTime fDATE_CREATE;

        /// <summary>
        /// The date and time the implementing class was created.
        /// </summary>
        [Persistent("DATE_CREATE")]
        public DateTime DateCreate
        {
            get { return fDATE_CREATE; }
            set { SetPropertyValue("DateCreate", ref fDATE_CREATE, value); }
        }


        private DateTime fDATE_MODIFIED;

        /// <summary>
        /// The date and time the implementing class was modified.
        /// </summary>
        [Persistent("DATE_MODIFIED")]
        public DateTime DateModified
        {
            get { return fDATE_MODIFIED; }
            set { SetPropertyValue("DateModified", ref fDATE_MODIFIED, value); }
        }

        /// <summary>
        /// Initializes a new instance of the VariableValue class.
        /// </summary>
        /// <param name="session">The Session object.</param>
        public VariableValue(Session session) : base(session) { }

        /// <summary>
        /// Performs additional initialization after the construction of the object.
        /// </summary>
        public override void AfterConstruction()
        {
            this.ID = Guid.NewGuid();
            this.DateCreate = DateTime.Now;

            base.AfterConstruction();
        }

        /// <summary>
        /// Performs any actions that need to be done before saving the object to the database.
        /// </summary>
        protected override void OnSaving()
        {
            DateModified = DateTime.Now;

            base.OnSaving();
        }
    }
}
