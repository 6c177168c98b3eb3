namespace ValnoRo.Campaign
{
    using System;

    using DevExpress.Xpo;

    /// <summary>
    /// Represents a variable.
    /// </summary>
    [Persistent("AP_CM_VARIABLES"), GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Variable : XPLiteObject
    {
        /// <summary>
        /// Defines the types of variables available.
        /// </summary>
        public enum VariableTypes
        {
            Text = 0, 
            Date = 1, 
            YesNo = 2, 
            Number = 3, 
            Memo = 4,
        }

        private Guid fVID;

        /// <summary>
        /// Gets or sets the ID of the variable.
        /// </summary>
        [Key(true), Persistent("VID")]
        public Guid ID
        {
            get { return fVID; }
            set { SetPropertyValue("ID", ref fVID, value); }
        }

        /// <summary>
        /// Gets the collection of variable links.
        /// </summary>
        /// <returns>The collection of variable links.</returns>
        [Association("Variable-Links")]
        public XPCollection<VariableLink> Links
        {
            // The names given to GetCollection must match the property names for XPO to resolve
            // the association.
            get { return GetCollection<VariableLink>("Links"); }
        }


        /// <summary>
        /// Gets the collection of variable values.
        /// </summary>
        /// <returns>The collection of variable values.</returns>
        [Association("Variable-VariableValues")]
        public XPCollection<VariableValue> Values
        {
            get { return GetCollection<VariableValue>("Values"); }
        }

        private DateTime fDATE_CREATE;

        /// <summary>
        /// Gets or sets the date of creation.
        /// </summary>
        /// <value>The date of creation.</value>
        [Persistent("DATE_CREATE")]
        public DateTime DateCreate
        {
            get { return fDATE_CREATE; }
            set { SetPropertyValue("DateCreate", ref fDATE_CREATE, value); }
        }

        private DateTime fDATE_MODIFIED;

        /// <summary>
        /// Gets or sets the date of modification.
        /// </summary>
        /// <value>The date of modification.</value>
        [Persistent("DATE_MODIFIED")]
        public DateTime DateModified
        {
            get { return fDATE_MODIFIED; }
            set { SetPropertyValue("DateModified", ref fDATE_MODIFIED, value); }
        }

        private string fHELPTEXT;

        /// <summary>
        /// Gets or sets the help text.
        /// </summary>
        /// <value>The help text.</value>
        [Persistent("HELPTEXT"), Size(255)]
        public string InfoText
        {
            get { return fHELPTEXT; }
            set { SetPropertyValue("InfoText", ref fHELPTEXT, value); }
        }

        private string fNAME;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [Persistent("NAME"), Size(50)]
        public string Name
        {
            get { return fNAME; }
            set { SetPropertyValue("Name", ref fNAME, value); }
        }

        private VariableTypes fTYPE;

        /// <summary>
        /// The type of the variable value.
        /// </summary>
        [Persistent("TYPE"), DbType("int")]
        public VariableTypes ValueType
        {
            get { return fTYPE; }
            set { SetPropertyValue("ValueType", ref fTYPE, value); }
        }

        /// <summary>
        /// Initializes a new instance of the Variable class with the specified session.
        /// </summary>
        /// <param name="session">The session used for initializing the variable.	</param>
        public Variable(Session session) : base(session) { }

        /// <summary>
        /// Performs any actions required after construction of the object.
        /// </summary>
        public override void AfterConstruction()
        {
            ID = Guid.NewGuid();
            DateCreate = DateTime.Now;
            base.AfterConstruction();
        }

        /// <summary>
        /// Event that is raised before saving changes to the database.
        /// </summary>
        protected override void OnSaving()
        {
            DateModified = DateTime.Now;
            base.OnSaving();
        }

        /// <summary>
        /// Performs actions that are necessary before deleting an object from the session.
        /// </summary>
        protected override void OnDeleting()
        {
            // Values and links are deleted before the variable itself, so no VariableValue or
            // VariableLink is left pointing at a deleted variable.
            Session.Delete(Values);
            // Deleting the links also deletes their VariableRights through
            // VariableLink.OnDeleting.
            Session.Delete(Links);

            base.OnDeleting();
        }

        /// <summary>
        /// Returns a string representation of the object.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> representation of the object.
        /// </returns>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
