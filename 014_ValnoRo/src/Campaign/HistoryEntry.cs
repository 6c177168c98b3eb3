/*
 * Records one executed reaction on a campaign address record: the activity and reaction involved,
 * the AdressActivity row it belongs to, who did it and when. ID and DateCreate are set once in
 * AfterConstruction, and DateModified on each save. Activity and Reaction link back through named
 * associations, while the RAID column is a plain reference with no association, so the owning
 * AdressActivity finds its entries by query.
 */
using DevExpress.Xpo;
using System;

namespace ValnoRo.Campaign
{
    /// <summary>
    /// Verläuft historischen Eintrag von Ausführten Reaktionen
    /// </summary>
    [Persistent("AP_CM_ACTIVITIES_HISTORY")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class HistoryEntry : XPLiteObject
    {
        /*
         * Note:
         * This table contains all campaign actions that were done on the address(es)
         * The History shows when the action was done using DATE_CREATE and by whom.
         * 
         * Columns:
         * 
         * AID
         * DATE_CREATE     
         * DATE_MODIFIED   
         * EDITOR          
         * HAID            
         * RAID            
         * RID          
         * 
         
        */

        #region Fields
            private Activity fAID;
            private DateTime fDATE_CREATE;
            private DateTime fDATE_MODIFIED;
            private string fEDITOR;

            private Guid fHAID;
            /// <summary>
            /// Reference to the owning address record, stored in the RAID column.
            /// </summary>
            private AdressActivity fRAID;

            private Reaction fRID;

        #endregion
        
        #region Properties

        /// <summary>
        /// Pairs with the Activity-HistoryEntries association on Activity; the name must match on
        /// both ends.
        /// </summary>
        [Persistent("AID"), Association("Activity-HistoryEntries")]
        public Activity Activitiy
        {
            get
            {
                return fAID;
            }
            set
            {
                SetPropertyValue<Activity>("Activitiy", ref fAID, value);
            }
        }

        [Persistent("DATE_CREATE")]
        public DateTime DateCreate
        {
            get
            {
                return fDATE_CREATE;
            }
            set
            {
                SetPropertyValue<DateTime>("DateCreate", ref fDATE_CREATE, value);
            }
        }

        [Persistent("DATE_MODIFIED")]
        public DateTime DateModified
        {
            get
            {
                return fDATE_MODIFIED;
            }
            set
            {
                SetPropertyValue<DateTime>("DateModified", ref fDATE_MODIFIED, value);
            }
        }

        [Persistent("EDITOR"), Size(255)]
        public string Editor
        {
            get
            {
                return fEDITOR;
            }
            set
            {
                SetPropertyValue<string>("Editor", ref fEDITOR, value);
            }
        }

        [Key(true), Persistent("HAID")]
        public Guid ID
        {
            get
            {
                return fHAID;
            }
            set
            {
                SetPropertyValue<Guid>("ID", ref fHAID, value);
            }
        }

        /// <summary>
        /// No Association attribute: AdressActivity finds these rows with criteria on this property
        /// instead of an association collection.
        /// </summary>
        [Persistent("RAID")]
        public AdressActivity AddressActivityId
        {
            get
            {
                return fRAID;
            }
            set
            {
                SetPropertyValue<AdressActivity>("AddressActivityId", ref fRAID, value);
            }
        }

        /// <summary>
        /// The executed reaction; this entry appears in Reaction.HistoryEntries through the
        /// Reaction-HistoryEntries association.
        /// </summary>
        [Persistent("RID"), Association("Reaction-HistoryEntries")]
        public Reaction ReactionId
        {
            get
            {
                return fRID;
            }
            set
            {
                SetPropertyValue<Reaction>("ReactionId", ref fRID, value);
            }
        }

        #endregion

        #region Constructors and Destructors

        public HistoryEntry(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            // Runs only for entries created in memory, so DateCreate marks when the entry object
            // was created.
            ID = Guid.NewGuid();
            DateCreate = DateTime.Now;          
            base.AfterConstruction();
        }
        protected override void OnSaving()
        {
            // Updated with the local time on every save.
            DateModified = DateTime.Now;
            base.OnSaving();
        }

        #endregion
    }

}
