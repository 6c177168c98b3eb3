using System.Linq;
using System.Collections.Generic;
using DevExpress.Xpo;
using ValnoRo.Filters.Interfaces;
using ValnoRo.TaskManagement.Interfaces;

namespace ValnoRo.Database.BusinessObjects.Data.TaskManagement
{
    /// <summary>
    /// For internal use of GardatraTaskViewer only and not usable from extern modules. Is used
    /// in GardatraTreelist to represent task instances. If the data for GardatraTaskDummy needs to be reloaded,
    /// set NeedReloadFromPersistentObject to true else false
    /// </summary>
    [MapInheritance(MapInheritanceType.ParentTable)]                    // just for grouping in database
    public class GardatraTaskDummy : GardatraTask, IGardatraTaskExt
    {
        /// <summary>
        /// The associated real task
        /// </summary>
        [NonPersistent]
        public IGardatraTask PersistentGardatraTask { get; set; }


        /// <summary>
        /// Constructor for the GardatraTaskDummy which does not support persisting. Use
        /// ResetPersistentGardatraTask to authorize the GardatraTaskDummy to be used as a
        /// real task
        /// </summary>
        /// <param name="session"></param>
        public GardatraTaskDummy(Session session) 
            : base(session)
        {
            // Begins with an empty child list; children are added while building the tree.
            ChildTaskEnumerable = new List<IGardatraTask>();
        }

        /// <summary>
        /// Sets the referenced gardatra task as the recreation base.
        /// Also resets the properties to the values of taskToReset.
        /// </summary>
        /// <param name="taskToReset">The task the dummy should be recreated from</param>
        public void ResetPersistentGardatraTask(IGardatraTask taskToReset)
        {
            // Copies every field, ID included, so the dummy mirrors the real task in the tree.
            PersistentGardatraTask = taskToReset;

            CONCLUDEDDATE = taskToReset.CONCLUDEDDATE;
            CREATEDBY = taskToReset.CREATEDBY;
            DATECREATE = taskToReset.DATECREATE;
            DATEMODIFIED = taskToReset.DATEMODIFIED;
            DEPTH = taskToReset.DEPTH;
            DESCRIPTION = taskToReset.DESCRIPTION;
            DOCUMENTREF = taskToReset.DOCUMENTREF;
            EXPIRATIONDATE = taskToReset.EXPIRATIONDATE;
            ID = taskToReset.ID;
            MODIFIEDBY = taskToReset.MODIFIEDBY;
            NAME = taskToReset.NAME;
            OCCURENCETYPE = taskToReset.OCCURENCETYPE;
            ORDINAL = taskToReset.ORDINAL;
            PRIORITY = taskToReset.PRIORITY;
            PROCESSINGSTATUS = taskToReset.PROCESSINGSTATUS;
            RECURRENCEGUID = taskToReset.RECURRENCEGUID;
            RECURRENCEINDEX = taskToReset.RECURRENCEINDEX;
            RECURRENCEINFO = taskToReset.RECURRENCEINFO;
            REMINDDATE = taskToReset.REMINDDATE;
            STARTDATE = taskToReset.STARTDATE;
            STATUS = taskToReset.STATUS;
            UsedInputMask = taskToReset.UsedInputMask;

            // Links are appended, not replaced, so calling this twice on one dummy duplicates
            // them.
            this.TaskToRecordLinkEnumerable.AddRange(taskToReset.TaskToRecordLinkEnumerable);
            this.UserLinksEnumerable.AddRange(taskToReset.UserLinksEnumerable);
        }

        /// <summary>
        /// Disable saving to prevent dummy data override the persist data
        /// </summary>
        public new void Save()
        {
            // do nothing
        }

        /// <summary>
        /// ToString overload. Returns some of the properties that could be helpful
        /// for debugging
        /// </summary>
        /// <returns>Some data about this task</returns>
        public override string ToString()
        {
            // Throws if ResetPersistentGardatraTask has not run, since PersistentGardatraTask is still
            // null.
            return "Dummy " + ID + " " + this.NAME + " " + PersistentGardatraTask.OCCURENCETYPE + " " + PersistentGardatraTask.ID;
        }

        /// <summary>
        /// Makes new UserLink objects in the given session that point at this dummy, instead of
        /// sharing those of the source.
        /// </summary>
        public void CopyUserLinks(Session session, IGardatraTask source)
        {
            foreach (var userLink in source.UserLinksEnumerable)
            {
                this.UserLinks.Add(new UserLink(session) { TaskRole = userLink.TaskRole, UserShortName = userLink.UserShortName, GardatraTask = this });
            }
        }

        public void CopyRecordLinks(Session session, IGardatraTask source)
        {
            foreach (var recordLink in source.TaskToRecordLinkEnumerable)
            {
                this.TaskToRecordLink.Add(new TaskToRecordLink(session) { RecordID = recordLink.RecordID, TableId = recordLink.TableId, GardatraTasks = this });
            }
        }
    }
}
