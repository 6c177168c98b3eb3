/*
 * Defines the XPO persistent classes for sales opportunities, their phases and their products.
 * When a new value is set on one of eight tracked Opportunity properties, OnChanged passes it to
 * FieldChangedNew, which collects old and new values as strings in a per-object dictionary. On
 * save, OnSaving stamps creator or modifier and turns that dictionary into one LogEntry holding
 * one LogDetail per field, then clears it so the next save logs only later edits. Deleting an
 * opportunity also deletes its address links, positions and log entries. Deleting a phase moves
 * its opportunities to a neighbouring phase, and deleting a product detaches its product links.
 * Before a Product is stored, its over-long string properties are truncated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using ValnoRo.Database.Data;

using ValnoRo.Database.BusinessObjects.Schema;

using ValnoRo;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Opportunity
{
    /// <summary>
    /// Stored in AP_OM_OPPORTUNITY. The constructor passes IgnoreDynamicClassOptions.CounterFields
    /// to the DynamicClass base, while Product sets the same option after construction.
    /// </summary>
    [Persistent("AP_OM_OPPORTUNITY")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Opportunity : DynamicClass
    {
        private Guid _oid;
        private string _name;
        private Address _address;
        private string _editor;
        private char _leadState;
        private decimal _volumnePlanned;
        private Phase _phase;
        private Byte _probability;
        private LeadSource _leadSource;
        private Reason _reason;
        private DateTime _openDate;
        private DateTime _closingDatePlanned;
        private DateTime _closingDate;
        private bool _includeInForecast;
        private string _note;
        private DateTime _dateCreate;
        private string _createdBy;
        private DateTime _dateModified;
        private string _modifiedBy;

        /// <summary>
        /// Keyed by property name, with one entry per field that changed since the last load or
        /// logged save. It is null while nothing is pending. OnLoaded, OnDeleting and OnSaving
        /// (after logging) reset it to null.
        /// </summary>
        private Dictionary<string, FieldValue> _changedFieldValuesNew;

        private Types.Priority _priority;
        private Types.OpportunityState _state;

        public Opportunity(Session session) : base(session, IgnoreDynamicClassOptions.CounterFields) { }
        
        /// <summary>
        /// Returns the live dictionary itself, not a snapshot. The result is null when no change is
        /// pending, so callers must check for null before reading it.
        /// </summary>
        public Dictionary<string, FieldValue> GetChangedFieldValues()
        {
            return _changedFieldValuesNew;
        }
        
        /// <summary>
        /// Values are stored as strings, and null becomes the empty string. The first change of a
        /// field stores both values, and later changes only replace NewValue, so the original old
        /// value is kept. Example: PROBABILITY 10→20→30 gives Old "10" and New "30". A field set
        /// back to its start (10→20→10) stays in the dictionary with Old and New both "10".
        /// </summary>
        public void FieldChangedNew(string fieldName, object oldValue, object newValue)
        {
            // Changes made while the object is already marked for deletion are not recorded, so
            // cascade edits during a delete never reach the log.
            if (!this.Session.IsObjectToDelete(this))
            {
                oldValue = oldValue?.ToString() ?? string.Empty;
                newValue = newValue?.ToString() ?? string.Empty;

                if (_changedFieldValuesNew == null)
                    _changedFieldValuesNew = new Dictionary<string, FieldValue>();

                // For a field that is already pending, only the newest value is updated. The early
                // return keeps Add from throwing on the duplicate key.
                if (_changedFieldValuesNew.ContainsKey(fieldName))
                {
                    _changedFieldValuesNew[fieldName].NewValue = newValue.ToString();

                    return;
                }

                _changedFieldValuesNew.Add(fieldName, new FieldValue { OldValue = oldValue.ToString(), NewValue = newValue.ToString() });

            }
        }

        /// <summary>
        /// Key(true) makes XPO generate the Guid for new objects. ID returns the same field.
        /// </summary>
        [Key(true)]
        public Guid OPPORTINITY_PK
        {
            get { return _oid; }
            set { SetPropertyValue("OPPORTINITY_PK", ref _oid, value); }
        }

        [Size(50)]
        public string NAME
        {
            get { return _name; }
            set {  SetPropertyValue("NAME", ref _name, value); }
        }

        [Size(50)]
        public string EDITOR
        {
            get { return _editor; }
            set { SetPropertyValue("EDITOR", ref _editor, value); }
        }

        /// <summary>
        /// AfterConstruction sets new objects to a single space, which moves the field off its
        /// default '\0' and records a tracked change.
        /// </summary>
        public char LEAD_STATE
        {
            get { return _leadState; }
            set {  SetPropertyValue<char>("LEAD_STATE", ref _leadState, value); }
        }

        public decimal VOLUMNE_PLANNED
        {
            get { return _volumnePlanned; }
            set {  SetPropertyValue<decimal>("VOLUMNE_PLANNED", ref _volumnePlanned, value); }
        }

        public Byte PROBABILITY
        {
            get { return _probability; }
            set {  SetPropertyValue<Byte>("PROBABILITY", ref _probability, value); }
        }

        /// <summary>
        /// The enum is stored as a tinyint column. PriorityName turns it into display text.
        /// </summary>
        [DbType("tinyint")]
        public Types.Priority PRIORITY
        {
            get { return _priority; }
            set { SetPropertyValue<Types.Priority>("PRIORITY", ref _priority, value); }
        }

        [DbType("tinyint")]
        public Types.OpportunityState STATE
        {
            get { return _state; }
            set {  SetPropertyValue<Types.OpportunityState>("STATE", ref _state, value); }
        }

        /// <summary>
        /// XPO writes DateTime.MinValue to the column as NULL and reads NULL back as MinValue.
        /// LifeTime checks for "year ≤ 1" to spot that unset value.
        /// </summary>
        [NullValue(typeof(DateTime), "1/1/0001 12:00:00 AM")]
        public DateTime OPEN_DATE
        {
            get { return _openDate; }
            set { SetPropertyValue<DateTime>("OPEN_DATE", ref _openDate, value); }
        }

        [NullValue(typeof(DateTime), "1/1/0001 12:00:00 AM")]
        public DateTime CLOSING_DATE_PLANNED
        {
            get { return _closingDatePlanned; }
            set {  SetPropertyValue<DateTime>("CLOSING_DATE_PLANNED", ref _closingDatePlanned, value); }
        }

        [NullValue(typeof(DateTime), "1/1/0001 12:00:00 AM")]
        public DateTime CLOSING_DATE
        {
            get { return _closingDate; }
            set { SetPropertyValue<DateTime>("CLOSING_DATE", ref _closingDate, value); }
        }

        public bool INCLUDE_IN_FORECAST
        {
            get { return _includeInForecast; }
            set { SetPropertyValue("INCLUDE_IN_FORECAST", ref _includeInForecast,  value); }
        }

        [DbType("nvarchar(max)")]
        public string NOTE
        {
            get { return _note; }
            set { SetPropertyValue("NOTE", ref _note, value); }
        }

        [NullValue(typeof(DateTime), "1/1/0001 12:00:00 AM")]
        public DateTime DATE_CREATED
        {
            get { return _dateCreate; }
            set  { SetPropertyValue<DateTime>("DATE_CREATED", ref _dateCreate, value); }
        }

        [Size(40), DbType("varchar")]
        public string CREATED_BY
        {
            get { return _createdBy; }
            set { SetPropertyValue("CREATED_BY", ref _createdBy, value); }
        }

        [NullValue(typeof(DateTime), "1/1/0001 12:00:00 AM")]
        public DateTime DATE_MODIFIED
        {
            get { return _dateModified; }
            set { SetPropertyValue<DateTime>("DATE_MODIFIED", ref _dateModified, value); }
        }

        [Size(40), DbType("varchar")]
        public string MODIFIED_BY
        {
            get { return _modifiedBy; } 
            set { SetPropertyValue("MODIFIED_BY", ref _modifiedBy, value); } 
        }

        /// <summary>
        /// The reference is stored in column ADDRESS_ID. Changes to it are not recorded, because
        /// OnChanged does not list "Address".
        /// </summary>
        [Association("Address-Opportunity"), Persistent("ADDRESS_ID")]
        public Address Address
        {
            get { return _address; }
            set { SetPropertyValue<Address>("Address", ref _address, value); }
        }

        /// <summary>
        /// Changes are recorded under the name "Phase". The logged strings come from
        /// Phase.ToString, which is the phase name.
        /// </summary>
        [Persistent("PHASE_FK"), Association("Phase-Opportunity")]
        public Phase Phase
        {
            get { return _phase; }
            set { SetPropertyValue<Phase>("Phase", ref _phase, value); }
        }

        [Persistent("LEAD_SOURCE_FK"), Association("LeadSource-Opportunites")]
        public LeadSource LeadSource
        {
            get { return _leadSource; }
            set { SetPropertyValue<LeadSource>("LeadSource", ref _leadSource, value); }
        }

        [Persistent("REASON_FK"), Association("Reason-Opportunites")]
        public Reason Reason
        {
            get { return _reason; }
            set { SetPropertyValue<Reason>("Reason", ref _reason, value); }
        }

        /// <summary>
        /// Every read forces exactly one sort, DATECREATE descending. Any other sorting a caller
        /// put on the collection is cleared the next time the property is read.
        /// </summary>
        [Delayed, Association("Opportunity-Contacts")]
        public XPCollection<Contact> Contacts
        {
            get {
                XPCollection<Contact> col = GetCollection<Contact>("Contacts");
                if (col.Sorting.Count != 1 || col.Sorting[0].PropertyName != "DATECREATE")
                {
                    col.Sorting.Clear();
                    col.Sorting.Add(new SortProperty("DATECREATE", DevExpress.Xpo.DB.SortingDirection.Descending));
                }

                return col;
            }
        }

        /// <summary>
        /// The sort by Ordinal ascending is added only when the collection has no sorting yet, so a
        /// sort set by a caller is kept.
        /// </summary>
        [Association("Opportunity-Products")]
        public XPCollection<ProductLink> Positions
        {
            get { 
                XPCollection<ProductLink> collection = GetCollection<ProductLink>("Positions");
                if (collection.Sorting.Count == 0)
                {
                    collection.Sorting.Add(new SortProperty("Ordinal", DevExpress.Xpo.DB.SortingDirection.Ascending));
                }

                return collection;

            }
        }

        [Association("Opportunity-AdressLinks")]
        public XPCollection<OpportunityAddressLink> AddressLinks
        {
            get { return GetCollection<OpportunityAddressLink>("AddressLinks"); }
        }

        [Association("Opportunity-LogEntry")]
        public XPCollection<LogEntry> LogEntries
        {
            get { return GetCollection<LogEntry>("LogEntries"); }
        }

        /// <summary>
        /// Read-only alias of the generated key. It is not stored and is hidden from designers.
        /// </summary>
        [NonPersistent, MemberDesignTimeVisibility(false)]
        public Guid ID
        {
            get { return _oid; }
        }

        /// <summary>
        /// Returns the empty string when no address is set, so it is safe to bind to.
        /// </summary>
        [MemberDesignTimeVisibility(false), NonPersistent]
        public string AddressDisplay
        {
            get { return Address != null ? Address.ToString() : string.Empty; }
        }

        /// <summary>
        /// The upper-case, non-persistent aliases pass through to the mapped reference properties.
        /// Setting them therefore raises the same change notifications, including Phase tracking
        /// through PHASE_FK.
        /// </summary>
        [NonPersistent, MemberDesignTimeVisibility(false) ]
        public Address ADDRESS_ID
        {
            get { return this.Address; }
            set { this.Address = value; }
        }

        [NonPersistent, MemberDesignTimeVisibility(false) ]
        public Phase PHASE_FK
        {
            get { return this.Phase; }
            set { this.Phase = value; }
        }

        [NonPersistent, MemberDesignTimeVisibility(false)]
        public LeadSource LEAD_SOURCE_FK
        {
            get { return this.LeadSource; }
            set { this.LeadSource = value; }
        }

        [NonPersistent, MemberDesignTimeVisibility(false)]
        public Reason REASON_FK
        {
            get { return this.Reason; }
            set { this.Reason = value; }
        }


        [NonPersistent, MemberDesignTimeVisibility(false)]
        public string AddressDisplayString
        {
            // Uses the address's display name for the SalesProjects scope. Returns "" when no
            // address is set.
            get { return Address == null ? "" : Address.GetDisplayNameForScope(DisplayFormatScope.SalesProjects, true); }
        }

        /// <summary>
        /// Requires Address to be set, because it reads AddressGuid with no null check.
        /// </summary>
        [NonPersistent, MemberDesignTimeVisibility(false)]
        public Guid AddressId
        {
            get { return Address.AddressGuid; }
        }

        /// <summary>
        /// Requires Phase to be set, because it reads Name with no null check.
        /// </summary>
        [NonPersistent, MemberDesignTimeVisibility(false)]
        public string PhaseName
        {
            get { return this.Phase.Name; }
        }

        /// <summary>
        /// Maps the five listed priorities to resource strings. Any other enum value gives the
        /// empty string.
        /// </summary>
        [MemberDesignTimeVisibility(false), NonPersistent]
        public string PriorityName
        {
            get
            {
                string val = string.Empty;
                switch (PRIORITY)
                {
                    case Types.Priority.High:
                        val = Properties.Resources.PriorityHigh;
                        break;

                    case Types.Priority.Low:
                        val = Properties.Resources.PriorityLow;
                        break;

                    case Types.Priority.VeryLow:
                        val = Properties.Resources.PriorityVeryLow;
                        break;

                    case Types.Priority.VeryHigh:
                        val = Properties.Resources.PriorityVeryHigh;
                        break;

                    case Types.Priority.Normal:
                        val = Properties.Resources.PriorityNormal;
                        break;

                }

                return val;
            }
        }

        /// <summary>
        /// Only Open, Lost and Won have resource strings. Any other STATE value gives the empty
        /// string.
        /// </summary>
        [MemberDesignTimeVisibility(false), NonPersistent]
        public string StateName
        {
            get {

                string val = string.Empty;
                switch (STATE )
                {
                    case Types.OpportunityState.Open:
                        val = Properties.Resources.StateOpen;
                        break;

                    case Types.OpportunityState.Lost:
                        val = Properties.Resources.StateLost;
                        break;

                    case Types.OpportunityState.Won:
                        val = Properties.Resources.StatWon;
                        break;

                }

                return val;
            }
        }
        /// <summary>
        /// XPO evaluates this alias, and it can also be used in queries. The M suffix makes 100 a
        /// decimal, so the percentage keeps its fraction. Example: VOLUMNE_PLANNED 5000 and
        /// PROBABILITY 40 give 5000 × 0.40 = 2000.
        /// </summary>
        [PersistentAlias("VOLUMNE_PLANNED * (PROBABILITY / 100M)")]
        public decimal VolumneExpected
        {
            get { return Convert.ToDecimal(EvaluateAlias("VolumneExpected")); }
        }

        /// <summary>
        /// The result is 0 when DATE_CREATED is unset, or when STATE is not 0 and CLOSING_DATE is
        /// unset. Otherwise it counts days from creation, to today while STATE is 0 and to
        /// CLOSING_DATE otherwise. Example: created on the 1st, closed on the 11th, STATE not 0 →
        /// 10.
        /// </summary>
        [PersistentAlias("Iif(GetYear(DATE_CREATED) <=1 OR (STATE != 0 AND GetYear(CLOSING_DATE) <=1), 0, DateDiffDay(DATE_CREATED, Iif(STATE == 0, Today(), CLOSING_DATE)))")]
        public int LifeTime
        {
            get { return (int)EvaluateAlias("LifeTime"); }
        }

        /// <summary>
        /// Records only these eight property names. NAME, STATE, CLOSING_DATE, NOTE,
        /// INCLUDE_IN_FORECAST and the other references are never logged. The IsLoading check keeps
        /// values read from the database out of the log. The base call runs in every case, so XPO
        /// still sees each change.
        /// </summary>
        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            if (!this.IsLoading)
            {
                // Each branch passes the same name it matched. OnSaving compares against these
                // exact strings when it maps them to a FieldType, so renaming one here requires
                // the same change there.
                if (propertyName == "EDITOR")
                {
                    FieldChangedNew("EDITOR", oldValue, newValue);
                }
                else if (propertyName == "LEAD_STATE")
                {
                    FieldChangedNew("LEAD_STATE", oldValue, newValue);
                }
                else if (propertyName == "VOLUMNE_PLANNED")
                {
                    FieldChangedNew("VOLUMNE_PLANNED", oldValue, newValue);
                }
                else if (propertyName == "PROBABILITY")
                {
                    FieldChangedNew("PROBABILITY", oldValue, newValue);
                }
                else if (propertyName == "Phase")
                {
                    FieldChangedNew("Phase", oldValue, newValue);
                }
                else if (propertyName == "PRIORITY")
                {
                    FieldChangedNew("PRIORITY", oldValue, newValue);
                }
                else if (propertyName == "OPEN_DATE")
                {
                    FieldChangedNew("OPEN_DATE", oldValue, newValue);
                }
                else if (propertyName == "CLOSING_DATE_PLANNED")
                {
                    FieldChangedNew("CLOSING_DATE_PLANNED", oldValue, newValue);
                }
            }

            base.OnChanged(propertyName, oldValue, newValue);

        }
        
        /// <summary>
        /// Any unsaved, unlogged changes are dropped whenever the object is loaded or reloaded.
        /// </summary>
        protected override void OnLoaded()
        {
            this._changedFieldValuesNew = null;
            
            base.OnLoaded();
        }

        /// <summary>
        /// Runs only for new objects. SetPropertyValue calls OnChanged only when a value actually
        /// changes. LEAD_STATE (from '\0') and OPEN_DATE (from MinValue) therefore enter the change
        /// dictionary, and the first save writes a log entry for them. VOLUMNE_PLANNED and
        /// PROBABILITY stay at 0 and record nothing.
        /// </summary>
        public override void AfterConstruction()
        {
            this.LEAD_STATE = ' ';
            this.PRIORITY = Types.Priority.Normal;
            this.VOLUMNE_PLANNED = 0;
            this.PROBABILITY = 0;
            this.STATE = Types.OpportunityState.Open;
            this.OPEN_DATE = DateTime.Today;
            this.INCLUDE_IN_FORECAST = true;
            base.AfterConstruction();
        }

        /// <summary>
        /// The address links, positions and log entries are deleted together with the deal. Any
        /// exception while deleting them, or in base.OnDeleting, is passed on to the caller, so
        /// the delete does not go on.
        /// </summary>
        protected override void OnDeleting()
        {
            // Children are deleted before base.OnDeleting so they are removed in the same delete.
            // Positions include alternatives, because the whole collection is passed.
            Session.Delete(this.AddressLinks);
            Session.Delete(this.Positions);
            Session.Delete(this.LogEntries);

            // Drops pending changes, so no log entry is built for edits made just before the
            // delete.
            this._changedFieldValuesNew = null;
            base.OnDeleting();
        }

        /// <summary>
        /// The permission controller is resolved from the application container on every save. It
        /// provides the user name for the audit columns and for the log entry.
        /// </summary>
        protected override void OnSaving()
        {
            var permissions = GardatraMain.Container.ResolveType<IPermissionController>();

            // The check uses the in-memory field, not database state. The first save stamps the
            // creator. Any later save, or any object that already has CREATED_BY loaded, stamps
            // the modifier instead. These setters are not tracked properties, so they add nothing
            // to the log.
            if (this._createdBy == null)
            {
                this.CREATED_BY = permissions.CurrentUserName;
                this.DATE_CREATED = DateTime.Now;
                
            }
            else
            {
                this.MODIFIED_BY = permissions.CurrentUserName;
                this.DATE_MODIFIED = DateTime.Now;
            }

            //änderungsverfolgung
            if (this._changedFieldValuesNew != null && this._changedFieldValuesNew.Count > 0)
            {
                // One LogEntry per save, created in the opportunity's own session and attached
                // through the LogEntries association. It carries the save time and the current
                // user.
                LogEntry logEntry = new LogEntry(this.Session);
                logEntry.DateModified = DateTime.Now;
                logEntry.User = permissions.CurrentUserName;

                this.LogEntries.Add(logEntry);

                // Each pending field becomes one detail. A name that matches none of the branches
                // keeps the default Field value of LogDetail. OnChanged never passes names
                // containing "AdditionalField", so such entries can only come from other callers
                // of the public FieldChangedNew.
                foreach (string fieldName in this._changedFieldValuesNew.Keys)
                {
                    LogDetail _logDetail = new LogDetail(this.Session);

                    if (fieldName.Equals("EDITOR"))
                        _logDetail.Field = Types.FieldType.Editor;
                    else if (fieldName.Equals("LEAD_STATE"))
                        _logDetail.Field = Types.FieldType.LeadState;
                    else if (fieldName.Equals("VOLUMNE_PLANNED"))
                        _logDetail.Field = Types.FieldType.VolumnePlanned;
                    else if (fieldName.Equals("PROBABILITY"))
                        _logDetail.Field = Types.FieldType.Possibility;
                    else if (fieldName.Equals("Phase"))
                        _logDetail.Field = Types.FieldType.Phase;
                    else if (fieldName.Equals("PRIORITY"))
                        _logDetail.Field = Types.FieldType.Priority;
                    else if (fieldName.Equals("OPEN_DATE"))
                        _logDetail.Field = Types.FieldType.OpenDate;
                    else if (fieldName.Equals("CLOSING_DATE_PLANNED"))
                        _logDetail.Field = Types.FieldType.ClosingDate;
                    else if (fieldName.Contains("AdditionalField"))
                        _logDetail.Field = Types.FieldType.AdditionalField;


                    // Copies the string values collected by FieldChangedNew: the first old value
                    // and the latest new value.
                    _logDetail.OldValue = _changedFieldValuesNew[fieldName].OldValue;
                    _logDetail.NewValue = _changedFieldValuesNew[fieldName].NewValue;
                    logEntry.Details.Add(_logDetail);

                }

                // Clearing only after the details are built means the next save logs only changes
                // made after this one.
                this._changedFieldValuesNew = null;
            }

            // The base save runs after the audit columns and the log objects are in place.
            base.OnSaving();

        }

        /// <summary>
        /// Name and UnitPrice are copied from the template, and the template is also linked as
        /// Product. Ordinal is the position count before the add. Example: with three positions,
        /// the new one gets Ordinal 3. productTemplate must not be null.
        /// </summary>
        public ProductLink AddProduct(Product productTemplate)
        {
            ProductLink link = new ProductLink(Session)
            {
                Name = productTemplate.Name,
                Opportunity = this,
                Product = productTemplate,
                Ordinal = Positions.Count,
                UnitPrice = productTemplate.UnitPrice
            };

            this.Positions.Add(link);

            return link;
        }

        /// <summary>
        /// Neues Angebotsposition erstellen
        /// </summary>
        /// <param name="productTemplate"></param>
        /// <param name="name">Name des Templates</param>
        public ProductLink AddProduct(Product productTemplate, string name, decimal quantity, decimal costs, decimal discount, bool alternative)
        {
            // Unlike the other overload, the template is only linked. Name, price (costs),
            // quantity, discount and the Alternative flag all come from the arguments.
            ProductLink link = new ProductLink(Session)
            {
                Product = productTemplate,
                Quantity = quantity,
                Discount = discount,
                Name = name,
                Opportunity = this,
                Ordinal = Positions.Count,
                UnitPrice = costs,
                Alternative = alternative
            };

            this.Positions.Add(link);

            return link;
        }

        /// <summary>
        /// Returns false only for null. Otherwise it deletes the given link and returns true,
        /// without checking that it belongs to this opportunity.
        /// </summary>
        public bool RemoveProduct(ProductLink product)
        {
            ProductLink link = product;

            if (link == null) return false;

            link.Delete();
            return true;

        }

        /// <summary>
        /// Volumen aus Produkte -> alle die nicht alternativ sind
        /// </summary>
        /// <param name="requeryProductList"></param>
        /// <returns></returns>
        public decimal CalculateVolumneFromProducts(bool requeryProductList = false)
        {
            // Sums Summary over positions whose Alternative is false. An empty collection gives 0.
            // Example: Summaries 100 (not alternative) and 50 (alternative) → 100. The
            // requeryProductList argument is not read.
            return Positions.Where(x => x.Alternative == false).Sum(lnk => lnk.Summary);
        }

        /// <summary>
        /// The address is looked up by its integer key in this session. If no address has that key,
        /// GetObjectByKey returns null and AddressInfo stays null.
        /// </summary>
        public OpportunityAddressLink AddAdressLink(Assignment assignment, int addressId)
        {
            OpportunityAddressLink link = new OpportunityAddressLink(Session)
            {
                Assignment = assignment,
                Opportunity = this,
                AddressInfo = Session.GetObjectByKey<Address>(addressId),
            };

            this.AddressLinks.Add(link);

            return link;
        }
    }


    /// <summary>
    /// Persistent object providing access to the database record describing 
    /// an opportunity phase.
    /// </summary>
    [Persistent("AP_OM_PHASE")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Phase : XPLiteObject
    {
        /// <summary>
        /// Stored in AP_OM_PHASE. Opportunities reference a phase through PHASE_FK.
        /// </summary>
        private Guid _oid;
        private string _name;
        private byte _probability;
        private int _ordinal;
        
        public Phase(Session session) : base(session) { }

        /// <summary>
        /// Key(true) makes XPO generate the Guid. PhaseId is a read-only alias of it.
        /// </summary>
        [Persistent("PHASE_PK"), Key(true)]
        public Guid Oid
        {
            get { return _oid; }
            set { SetPropertyValue("Oid", ref _oid, value); }
        }

        public Guid PhaseId
        {
            get { return Oid; }
        }

        [Persistent("NAME"), Size(50)]
        public string Name
        {
            get { return _name;  }
            set { SetPropertyValue("Name", ref _name, value);  }
        }

        /// <summary>
        /// Maps to the column PROBILITY.
        /// </summary>
        [Persistent("PROBILITY")]
        public byte Probability
        {
            get { return _probability;  }
            set { SetPropertyValue("Probability", ref _probability, value);  }
        }

        /// <summary>
        /// Sets the phase order. OnDeleting uses it to pick the replacement phase.
        /// </summary>
        [Persistent("ORDINAL")]
        public int Ordinal
        {
            get { return _ordinal;  }
            set { SetPropertyValue("Ordinal", ref _ordinal, value);  }
        }

        [Association("Phase-Opportunity")]
        public XPCollection<Opportunity> Opportunities
        {
            get { return GetCollection<Opportunity>("Opportunities");  }
        }

        /// <summary>
        /// Reading this loads the Opportunities collection to count it.
        /// </summary>
        [NonPersistent, MemberDesignTimeVisibility(false)]
        public bool IsInUse
        {
            get { return Opportunities.Count > 0; }
        }

        /// <summary>
        /// The name is also the text written into opportunity change logs when the Phase changes.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}", this.Name);
        }

        /// <summary>
        /// Before a used phase is deleted, its opportunities move to the phase before it in Ordinal
        /// order. If this is the first phase, they move to the second. Example: A(1), B(2), C(3):
        /// deleting B moves them to A, and deleting A moves them to B. If it is the only phase, no
        /// replacement exists and they are left pointing at it.
        /// </summary>
        protected override void OnDeleting()
        {
            if (Opportunities.Count > 0)
            {
                XPCollection<Phase> phases = new XPCollection<Phase>(Session, null, new SortProperty("Ordinal", DevExpress.Xpo.DB.SortingDirection.Ascending));

                // Counts the phases ordered before this one. If this phase is not in the list, the
                // count equals phases.Count, and the else branch takes the last phase.
                int deletedIndex = phases.TakeWhile(p => p != this).Count();
                
                Phase priorPhase = null;

                if (deletedIndex == 0)
                {
                    if (phases.Count > 1)
                    {
                        priorPhase = phases[1];
                    }
                }
                else
                {
                    priorPhase = phases[deletedIndex - 1];
                }

                if (priorPhase != null)
                {
                    // Setting Phase removes the opportunity from this association collection, so
                    // Count drops on each pass. The loop depends on that to end.
                    while (Opportunities.Count > 0)
                    {
                        Opportunities[0].Phase = priorPhase;
                    }
                }
            }

            base.OnDeleting();
        }
    }

    /// <summary>
    /// persistent class 
    /// </summary>
    /// <seealso cref="Opportunity"/>
    [Persistent("AP_OM_PRODUCT")]
    [MemberDesignTimeVisibility(false)]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Product : DynamicClass
    {
        /// <summary>
        /// Stored in AP_OM_PRODUCT. Each persistent property also has an upper-case, non-persistent
        /// alias that passes through to it.
        /// </summary>
        private System.Guid _oid;
        private string _name;
        private string _code;
        private decimal _unitPrice;
        private string _Description;
        private string _ImagePath;
        private string _CurrentStreamData;
        private System.Drawing.Image _Image;
        
        #region Overrides
        /// <summary>
        /// A live object returns its "DisplayName" member value as text, and an invalidated object
        /// falls back to the base ToString. Any exception, including a null member value, gives the
        /// empty string.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return this.IsInvalidated ? base.ToString() : this.GetMemberValue("DisplayName").ToString();
            }
            catch (Exception) 
            {
            }
            return string.Empty;
        }
        /// <summary>
        /// ToList takes a copy first, because clearing Product removes each link from ProductLinks
        /// while the loop runs. The links are kept but no longer point at a product.
        /// </summary>
        protected override void OnDeleting()
        {
            //detaching links from ProductLink
            foreach (ProductLink _prodLink in this.ProductLinks.ToList())
            {
                _prodLink.Product = null;
            }
            base.OnDeleting();
        }

        /// <summary>
        /// Truncation runs after base.OnSaving, on every persistent string except the DESCRIPTION
        /// column. The limit is the Size attribute, or 100 when there is none, and Size -1
        /// (unlimited) is skipped. Example: a 300-character Name with Size(255) is cut to 255, and
        /// a 50-character Code is cut to 40.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            //lange text können nicht gespeichert werden
            foreach (DevExpress.Xpo.Metadata.XPMemberInfo memb in this.ClassInfo.PersistentProperties)
            {
                if (memb.MemberType == typeof(string))
                {
                    if (memb.MappingField == "DESCRIPTION")
                        continue;

                    int maxLen = 100;
                    if (memb.HasAttribute(typeof(SizeAttribute)))
                        maxLen = ((SizeAttribute)memb.GetAttributeInfo(typeof(SizeAttribute))).Size;

                    if (maxLen != -1)
                    {
                        string val = (string)memb.GetValue(this);
                        if (val != null && val.Length > maxLen)
                            memb.SetValue(this, val.Substring(0, maxLen));
                    }
                }
            }
        }

        #endregion

        #region Property
        /// <summary>
        /// Key(true) makes XPO generate the Guid. PK_PRODUCT and ProductId return the same value.
        /// </summary>
        [Persistent("PK_PRODUCT"), Key(true)]
        public Guid Oid
        {
            get { return _oid; }
            set { SetPropertyValue("Oid", ref _oid, value); }
        }

        [NonPersistent, MemberDesignTimeVisibility(false)]
        public Guid PK_PRODUCT
        {
            get { return this.Oid; }
            set { this.Oid = value; }
        } 

        [Persistent("NAME"), Size(255)]
        public string Name
        {
            get { return _name; }
            set { SetPropertyValue("Name", ref _name, value); }
        }

        [NonPersistent, MemberDesignTimeVisibility(false)]
        public string NAME
        {
            get { return this.Name; }
            set { this.Name = value; }
        } 

        /// <summary>
        /// XPO stores an empty Code as NULL in the database.
        /// </summary>
        [Persistent("CODE"), Size(40), NullValue("")]
        public string Code
        {
            get { return _code; }
            set { SetPropertyValue("Code", ref _code, value); }
        }

        [NonPersistent, MemberDesignTimeVisibility(false)]
        public string CODE
        {
            get { return this.Code; }
            set { this.Code = value; }
        }
        
        [Persistent("UNITPRICE")]
        public decimal UnitPrice
        {
            get { return _unitPrice; }
            set { SetPropertyValue("UnitPrice", ref _unitPrice, value); }
        }

        [NonPersistent, MemberDesignTimeVisibility(false)]
        public decimal UNITPRICE
        {
            get { return this.UnitPrice; }
            set { this.UnitPrice = value; }
        }

        /// <summary>
        /// Mapped to nvarchar(max). OnSaving skips this column by name, so it is never truncated.
        /// </summary>
        [Persistent("DESCRIPTION"), DbType("nvarchar(max)")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }

        [NonPersistent, MemberDesignTimeVisibility(false)]
        public string DESCRIPTION
        {
            get { return this.Description; }
            set { this.Description = value; }
        }


        [Persistent("IMAGE_PATH"), Size(255)]
        public string ImagePath
        {
            get { return _ImagePath; }
            set { SetPropertyValue("ImagePath", ref _ImagePath, value); }
        }

        [NonPersistent, MemberDesignTimeVisibility(false)]
        public string IMAGE_PATH
        {
            get { return this.ImagePath; }
            set { this.ImagePath = value; }
        }

        /// <summary>
        /// Caches the image per path. Paths are compared case-insensitively against the last loaded
        /// path, so the file is read only when ImagePath has changed. A missing file or a load
        /// error gives null. When both paths are still null, Compare returns 0, so the first read
        /// returns null without touching the disk.
        /// </summary>
        [NonPersistent]
        public System.Drawing.Image ImageStream
        {
            get
            {
                if (String.Compare(_CurrentStreamData, _ImagePath, true) == 0)
                    return _Image;
                else
                {
                    _CurrentStreamData = _ImagePath;
                    try
                    {
                        if (System.IO.File.Exists(this.ImagePath))
                            _Image = System.Drawing.Image.FromFile(_ImagePath);
                        else
                            _Image = null;

                    }
                    catch 
                    {
                        _Image = null;
                    }
                    return _Image;

                }

            }
        }

        /// <summary>
        /// Sets IgnoreOptions after the base constructor runs, while Opportunity passes the same
        /// option as a constructor argument.
        /// </summary>
        public Product(Session session) : base(session) 
        {
            base.IgnoreOptions = IgnoreDynamicClassOptions.CounterFields;
        }

        #endregion

        #region Property - Collections
        // Collection "Produktvarianten (mit unterschiedlichen Spezifikationen)"
        [Association("ProductLink-Product")]
        public XPCollection<ProductLink> ProductLinks
        {
            // Other side of ProductLink.Product. OnDeleting clears that reference on each link.
            get { return GetCollection<ProductLink>("ProductLinks"); }
        }

        /// <summary>
        /// Aggregated makes XPO delete these description objects together with the product.
        /// </summary>
        [Association("Product-ProductDescriptions"), Aggregated]
        public XPCollection<ProductDescription> Descriptions
        {
            get { return GetCollection<ProductDescription>("Descriptions"); }
        } 
        #endregion

        #region ICaptionIconProvider Members
        public System.Guid ProductId
        {
            get { return Oid; }
        }
        #endregion
    }
}
