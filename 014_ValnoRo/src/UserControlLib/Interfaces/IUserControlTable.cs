/*
 * Declares the contract for a table user control: table, source and filter settings, grid
 * configuration and layout strings, add and delete permissions, configuration dialogs, reload and
 * layout methods, and events around adding a record. It extends ISupportInitializeNotification, so
 * implementers also take part in the standard begin and end initialization calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.Database.Schema;

namespace ValnoRo.UserControlLib.Interfaces
{
    public interface IUserControlTable : IUserControlBase, ISupportInitializeNotification
    {
        #region Configuration
        string TableName { get; set; }
        string TableFilter { get; set; }
        string SourceTableName { get; set; }
        string Filter { get; set; }
        string SerializedFilter { get; set; }
        string GridConfiguration { get; set; }
        string GridLayout { get; set; }
        Boolean AllowDeleteRecord { get; set; }
        Boolean AllowAddRecord { get; set; }
        #endregion

        #region Additional options
        /// <summary>
        /// Get-only, so callers change the route options by editing the returned list rather than
        /// assigning a new one.
        /// </summary>
        List<CreateRecordRouteOptions> CreateRecordOptions { get; }
        #endregion

        #region Dialogs
        Boolean ShowConfigDialog(IWin32Window owner);
        Boolean ShowConfigDialog(IWin32Window owner, Boolean takeGfkFieldsToo, Boolean reloadFkAndGfkFields);
        #endregion

        #region Methods

        void Unregister();
        void ReloadTable();

        string GetGridLayout();
        #endregion

        #region Events

        event EventHandler<TableControlAddingRecord> AddingTable;
        event EventHandler<EventArgs> AddedTable;

        #endregion
    }
}
