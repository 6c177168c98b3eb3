/*
 * Maps one link of a cached scheduler entry onto a row of SCHEDULER_ENTRY_CACHELINKS. The row
 * holds the owning SchedulerEntryCache, a table number and two data IDs. It is the many side of
 * the aggregated association on SchedulerEntryCache.SchedulerEntryCacheLinks, so these rows go
 * away with their entry.
 */
using System.Xml.Serialization;
using DevExpress.Xpo;
using ValnoRo.Scheduler.Classes;
using ValnoRo.Scheduler.Interfaces.Intern;

namespace ValnoRo.Scheduler.BusinessObjects
{
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    [Persistent(("SCHEDULER_ENTRY_CACHELINKS"))]
    public class SchedulerEntryCacheLink : XPLiteObject
    {
        int _fId;
        [Key(true)]
        [Persistent("ID")]
        public int ID
        {
            get { return _fId; }
            set { SetPropertyValue<int>("ID", ref _fId, value); }
        }

        /// <summary>
        /// Despite the name, this holds the owning SchedulerEntryCache object, and the CacheID
        /// column stores that entry's key. Setting it also places the link in that entry's
        /// SchedulerEntryCacheLinks.
        /// </summary>
        SchedulerEntryCache fCacheID;
        [Persistent("CacheID")]
        [Association("SchedulerEntryCache-SchedulerEntryCacheLink")]
        public SchedulerEntryCache CacheID
        {
            get { return fCacheID; }
            set { SetPropertyValue<SchedulerEntryCache>("CacheID", ref fCacheID, value); }
        }

        /// <summary>
        /// This and the two IDs below are plain int columns rather than object references, so XPO
        /// loads no related object for them and they read 0 until set.
        /// </summary>
        int fTableId;
        [Persistent("TableId")]
        public int TableId
        {
            get { return fTableId; }
            set { SetPropertyValue<int>("TableId", ref fTableId, value); }
        }

        int fLinkedDataID;
        [Persistent("LinkedDataID")]
        public int LinkedDataID
        {
            get { return fLinkedDataID; }
            set { SetPropertyValue<int>("LinkedDataID", ref fLinkedDataID, value); }
        }

        int fLinkedDataMainID;
        [Persistent("LinkedDataMainID")]
        public int LinkedDataMainID
        {
            get { return fLinkedDataMainID; }
            set { SetPropertyValue<int>("LinkedDataMainID", ref fLinkedDataMainID, value); }
        }

        public SchedulerEntryCacheLink(Session session) : base(session) { } 
        public override void AfterConstruction() 
        {
            base.AfterConstruction();
        }
    }
}
