using System;
using DevExpress.Xpo;

namespace ValnoRo.Opportunity
{
    /// <summary>
    /// Grund für ggf. Absage
    /// Tabelle AP_OM_REASON
    /// </summary>
    [Persistent("AP_OM_REASON")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Reason : XPLiteObject
    {
        #region Db Columns
        /// <summary>
        /// Reason is a lookup entry that lost or rejected opportunities can reference.
        /// </summary>
        private Guid _oid;
        /// <summary>
        /// Guid, Primärschlüssel, Index REASON_PK
        /// </summary>
        [Key(true)]
        [Persistent("REASON_PK")]
        public Guid Oid
        {
            get
            {
                return _oid;
            }
            set
            {
                SetPropertyValue("Oid", ref _oid, value);
            }
        }

        /// <summary>
        /// ReasonId is a read-only alias of the primary key.
        /// </summary>
        public Guid ReasonId => Oid;

        private string _name;
        /// <summary>
        /// Name, Länge 50
        /// </summary>
        [Persistent("REASON_NAME")]
        [Size(50)]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetPropertyValue("Name", ref _name, value);
            }
        }

        private int _ordinal;
        /// <summary>
        /// Reihenfolge
        /// </summary>
        [Persistent("ORDINAL")]
        public int Ordinal
        {
            get
            {
                return _ordinal;
            }
            set
            {
                SetPropertyValue("Ordinal", ref _ordinal, value);
            }
        }

        /// <summary>
        /// SelectableForState is a bit set. Each set bit marks an opportunity state for which this
        /// reason may be chosen, and one reason can be valid for several states.
        /// </summary>
        private byte _selectableForState;
        /// <summary>
        /// Wird der Status explizit abgelehnt, kann das Feld ein oder mehrere Bits enthalten welche anzeigen ob der
        /// Grund für dieses Opportunity-State ausgewählt werden kann.
        /// </summary>
        [Persistent("SELECTABLE_STATE")]
        [DbType("tinyint")]
        public byte SelectableForState
        {
            get
            {
                return _selectableForState;
            }
            set
            {
                SetPropertyValue("SelectableForState", ref _selectableForState, value);
            }
        }
        #endregion

        #region Associations
        [Association("Reason-Opportunites")]
        public XPCollection<Opportunity> Opportunities
        {
            get
            {
                return GetCollection<Opportunity>("Opportunities");
            }
        }
        #endregion

        #region Calculated Props, not persistent
        /// <summary>
        /// Ermittelt ob der Grund zu irgendeiner Sales Opportunity gehört.
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public bool IsInUse
        {
            // IsInUse loads the Opportunities collection to count it.
            get { return this.Opportunities.Count > 0; }
        }
        #endregion

        public Reason(Session session) : base(session)
        {
        }

        public override string ToString()
        {
            // ToString returns Name, so lists and combo boxes display the name, which may be null.
            return Name;
        }

        /// <summary>
        /// Before the reason is deleted, every opportunity still pointing to it is detached.
        /// </summary>
        protected override void OnDeleting()
        {
            // Alle Referenzen auf diesen Grund löschen...
            while (Opportunities.Count > 0)
                Opportunities[0].Reason = null;

            // Setting Reason to null removes the opportunity from this collection through the
            // association, so the loop always reads index 0 until the collection is empty.
            base.OnDeleting();
        }
    }
}
