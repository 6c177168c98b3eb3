/*
 * Holds a plain name and short name pair plus two read-only lookup editor items for task status
 * and task priority. Each item loads its list in Init from the ITaskManager resolved from the
 * container, binds the ID as value and Name as displayed text, shows one Name column without
 * header and exports display text. Nothing is loaded until Init is called.
 */
using System.Collections.Generic;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Data.TaskManagement;
using ValnoRo.Database.Interfaces.Data;
using DevExpress.XtraEditors.Repository;

namespace Gardatra.CommonUI.GardatraTasks
{
    #region Knoten-Definition

    public class UserAndGroups
    {
        public string Name { get; set; }
        public string ShortName { get; set; } 



    }
    #endregion


    public class SelectGardatraTaskStatusRepositoryItem : RepositoryItemLookUpEdit
    {
        /// <summary>
        /// Resolves ITaskManager on every call, so the list reflects the status data at the moment
        /// Init runs.
        /// </summary>
        public void Init()
        {
            List<GardatraTaskStatus> data = GardatraMain.Container.ResolveType<ITaskManager>().LoadStatus(null);

            // Read-only means the cell only displays the Name matching the bound ID.
            ReadOnly = true;
            ShowHeader = false;
            ExportMode = ExportMode.DisplayText;
            this.DataSource = data;
            this.ValueMember = "ID";
            this.DisplayMember = "Name";

            Columns.AddRange(new[] {
                                          new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name"),
                                      });
        }
    }

    public class SelectGardatraTaskPriorityRepositoryItem : RepositoryItemLookUpEdit
    {
        /// <summary>
        /// Works like the status item, but loads priorities instead of statuses.
        /// </summary>
        public void Init()
        {
            List<GardatraTaskPriority> data = GardatraMain.Container.ResolveType<ITaskManager>().LoadPriorities(null);

            ReadOnly = true;
            ShowHeader = false;
            ExportMode = ExportMode.DisplayText;
            this.DataSource = data;
            this.ValueMember = "ID";
            this.DisplayMember = "Name";

            Columns.AddRange(new[] {
                                          new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name"),
                                      });
        }
    }
}
