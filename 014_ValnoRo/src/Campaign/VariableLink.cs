namespace ValnoRo.Campaign
{
    using System;

    using DevExpress.Xpo;

    /// <summary>
    /// Represents a link to a variable in a campaign.
    /// </summary>
    [Persistent("AP_CM_VARIABLELINKS"), GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class VariableLink : XPLiteObject
    {
        private Guid fVLID;

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        [Key(true), Persistent("VLID")]
        public Guid ID
        {
            get { return fVLID; }
            set { SetPropertyValue("ID", ref fVLID, value); }
        }

        /// <summary>
        /// Gets or sets the UserObject.
        /// </summary>
        /// <value>The UserObject.</value>
        [NonPersistent]
        public object UserObject { get; set; }

        private Campaign fCID;

        /// <summary>
        /// Gets or sets the campaign.
        /// </summary>
        [Association("Campaign-VariableLinks"), Persistent("CID")]
        public Campaign Campaign
        {
            get { return fCID; }
            set { SetPropertyValue("Campaign", ref fCID, value); }
        }

        private Variable fVID;

        /// <summary>
        /// Gets or sets the ID of the variable.
        /// </summary>
        [Association("Variable-Links"), Persistent("VID")]
        public Variable Variable
        {
            get { return fVID; }
            set { SetPropertyValue("Variable", ref fVID, value); }
        }


        /// <summary>
        /// Gets the collection of variable rights.
        /// </summary>
        /// <returns>The collection of variable rights.</returns>
        [Association("VariableLink-Rights")]
        public XPCollection<VariableRight> VariableRights
        {
            get { return GetCollection<VariableRight>("VariableRights"); }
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

        private string fDEFAULT_VALUE;

        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        /// <returns>
        /// The default value of the variable.
        /// </returns>
        [Persistent("DEFAULT_VALUE"), Size(255)]
        public string DefaultValue
        {
            get { return fDEFAULT_VALUE; }
            set { SetPropertyValue("DefaultValue", ref fDEFAULT_VALUE, value); }
        }

        /// <summary>
        /// Constructor for VariableLink class.
        /// </summary>
        /// <param name="session">The session object.</param>
        public VariableLink(Session session) : base(session) { }

        /// <summary>
        /// Performs any additional initialization required for the variable link after construction.
        /// </summary>
        public override void AfterConstruction()
        {
            this.ID = Guid.NewGuid();
            this.DateCreate = DateTime.Now;
            // A new link starts with an empty default value, never null.
            this.DefaultValue = string.Empty;

            base.AfterConstruction();
        }

        /// <summary>
        /// This method is called before the entities are saved to the database.
        /// </summary>
        protected override void OnSaving()
        {
            DateModified = DateTime.Now;

            base.OnSaving();
        }

        /// <summary>
        /// Performs the actions necessary when the object is deleted.
        /// </summary>
        protected override void OnDeleting()
        {
            // Rights belong to exactly one link and are deleted with it.
            this.Session.Delete(this.VariableRights);

            base.OnDeleting();
        }

        /// <summary>
        /// Returns a string representation of the object.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> representation of the object
        /// </returns>
        public override string ToString()
        {
            // A link without a variable shows as an empty string, for example in lists.
            if (this.Variable == null)
                return "";

            return this.Variable.ToString();
        }
    }
}
