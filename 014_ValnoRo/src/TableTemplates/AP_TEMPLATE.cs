/*
 * Persists a template record in the AP_TEMPLATE table as an XPO object whose scalar properties
 * write through SetPropertyValue into private fields. Its detail rows live in a separate
 * AP_TEMPLATE_DETAIL collection linked by an XPO association, and ToString gives the template's
 * Name for display.
 */
using System;
using DevExpress.Xpo;
using ValnoRo.Database.BusinessObjects.Schema;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace ValnoRo.TableTemplates
{
    /// <summary>
    /// Business Model eines Templates-Elements.
    /// </summary>
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    [Persistent("AP_TEMPLATE")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class AP_TEMPLATE : XPLiteObject
    {
        #region Felder

        /// <summary>
        /// Backing fields. Change them only through the properties so XPO tracks the modification
        /// and marks the object for saving.
        /// </summary>
        private Guid fID;
        private string fName;
        private string fDescription;
        private string fCreator;
        private DateTime fCreateDate;
        private DateTime fLastChange;
        private int fTableID;
        private bool fActive;
        private string fSection;
        private bool fIsGroup;
        private Guid? fLayout;

        #endregion

        /// <summary>
        /// Key(true) lets XPO generate the Guid when a new template is first saved.
        /// </summary>
        [Key(true)] public Guid ID
        {
            get => fID;
            set => SetPropertyValue<Guid>("ID", ref fID, value);
        }

        public string Name
        {
            get => fName;
            set => SetPropertyValue<string>("Name", ref fName, value);
        }

        public string Description
        {
            get => fDescription;
            set => SetPropertyValue<string>("Description", ref fDescription, value);
        }

        public string Creator
        {
            get => fCreator;
            set => SetPropertyValue<string>("Creator", ref fCreator, value);
        }

        public DateTime CreateDate
        {
            get => fCreateDate;
            set => SetPropertyValue<DateTime>("CreateDate", ref fCreateDate, value);
        }

        public DateTime LastChange
        {
            get => fLastChange;
            set => SetPropertyValue<DateTime>("LastChange", ref fLastChange, value);
        }

        public int TableID
        {
            get => fTableID;
            set => SetPropertyValue<int>("TableID", ref fTableID, value);
        }

        public bool Active
        {
            get => fActive;
            set => SetPropertyValue<bool>("Active", ref fActive, value);
        }

        public string Section
        {
            get => fSection;
            set => SetPropertyValue<string>("Section", ref fSection, value);
        }

        public bool IsGroup
        {
            get => fIsGroup;
            set => SetPropertyValue<bool>("IsGroup", ref fIsGroup, value);
        }

        /// <summary>
        /// Nullable, so the column may hold no layout reference at all.
        /// </summary>
        public Guid? Layout
        {
            get => fLayout;
            set => SetPropertyValue<Guid?>("Layout", ref fLayout, value);
        }

        /// <summary>
        /// XPO pairs this collection with the AP_TEMPLATE_DETAIL reference carrying the same
        /// association name. Aggregated makes the details part of the template, so deleting the
        /// template deletes them too.
        /// </summary>
        [Association(@"AP_TEMPLATE2AP_TEMPLATE_DETAIL", typeof(AP_TEMPLATE_DETAIL)), Aggregated]
        public XPCollection<AP_TEMPLATE_DETAIL> TemplateDetails
        {
            // GetCollection returns an XPCollection bound to this template's session; the detail
            // rows are loaded when it is first used.
            get => GetCollection<AP_TEMPLATE_DETAIL>("TemplateDetails");
        }

        /// <summary>
        /// Falls back to the base type's text when Name is null or empty.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Name))
                return this.Name.ToString();
            else
                return base.ToString();
        }

        public AP_TEMPLATE(Session session) : base(session)
        {
        }

        /// <summary>
        /// Without a Session argument, the XPLiteObject base class decides which session the object
        /// belongs to.
        /// </summary>
        public AP_TEMPLATE()
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }
}
