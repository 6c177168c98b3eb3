/*
 * Shows the text held in a table's warn fields for the current grid record in a pop-up alert.
 * Warning builds one WarningBuffer for each registered grid data source whose table has Warnfield
 * fields. It listens for record and data-source changes from the grid controller. A relevant
 * record change closes the open alert and restarts a one-second timer. When the timer fires, the
 * buffers re-read the current records on the hidden form's thread and hand the deduplicated
 * messages to WarningControl. The user setting Warning/Hide stops record changes from triggering
 * this.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Events;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.Settings;
using ValnoRo.Settings.Interfaces;
using Form = System.Windows.Forms.Form;

namespace BririZa.WarnControl
{
    /// <summary>
    /// Per data source, holds the table, its warn fields and the messages built from the most
    /// recently read record.
    /// </summary>
    public class WarningBuffer
    {
        public TableInfo Table { get; private set; }

        public List<FieldInfo> Fields { get; private set; }

        public int DataSourceID { get; private set; }

        /// <summary>
        /// True when the last Update read a different record ID than the one read before it.
        /// </summary>
        public bool HasChanges { get; private set; }

        /// <summary>
        /// Resolved on the first Update as the table's first ModuleConnectionID field and cached
        /// after that.
        /// </summary>
        private FieldInfo FieldID { get; set; }

        /// <summary>
        /// Starts at 0, so the first read of a record with a non-zero ID reports a change.
        /// </summary>
        public int CurrentID { get; private set; }

        public List<string> Messages { get; private set; }

        public WarningBuffer(int dataSourceId, TableInfo table, List<FieldInfo> fields)
        {
            Messages = new List<string>();
            DataSourceID = dataSourceId;
            Table = table;
            Fields = fields;
        }

        public void Update()
        {
            // Cleared first, so text from the previous record never carries over, even if reading
            // fails partway.
            Messages.Clear();
            var viewModel = GardatraMain.Container.ResolveType<IDatabaseViewModel>();
            var view = viewModel.GetViewRecord(DataSourceID, false);
            try
            {
                if (FieldID == null)
                {
                    FieldID =
                        Table.FieldCollection.Where(
                            fieldInfo => fieldInfo.Type == FieldType.ModuleConnectionID).FirstOrDefault();
                }

                var oldID = CurrentID;
                // Convert.ToInt32 turns a null value into 0.
                CurrentID = Convert.ToInt32(view.GetValue(FieldID));
                // For example, an old ID of 12 and a new ID of 15 give true, while re-reading
                // record 15 gives false.
                HasChanges = !(oldID == CurrentID);

                Fields.ForEach(fieldInfo =>
                {
                    // Convert.ToString gives an empty string for null, so missing values are
                    // skipped along with empty ones.
                    var value = Convert.ToString(view.GetValue(fieldInfo));
                    if (string.IsNullOrEmpty(value))
                    {
                        return;
                    }

                    // A field named "Note" holding "Late" yields "Note:", a newline, "Late" and a
                    // trailing newline.
                    Messages.Add(fieldInfo.DisplayName + ":" + Environment.NewLine + value + Environment.NewLine);
                });
            }
            catch (Exception ex)
            {
                // After a failure, Messages keeps whatever was added before the exception.
                GardatraMain.Logger.Error(this, ex);
            }
        }
    }
    public class Warning : IDisposable
    {
        /// <summary>
        /// This invisible form is created on the constructing thread, and InvokeRequired and Invoke
        /// use it to run alert work back on that thread.
        /// </summary>
        private readonly Form _syncForm;
        /// <summary>
        /// The timer is used as a one-shot delay, because OnTick stops it before doing any work.
        /// </summary>
        private readonly Timer _timer;

        public List<WarningBuffer> Buffer { get; }

        public bool HideWarnings { get; private set; }

        private IGridController GridController { get; set; }

        private WarningControl WarningControl { get; set; }

        public Warning()
        {
            _timer = new Timer();

            // Showing the form creates its window handle, and the VisibleChanged handler hides it
            // again at once.
            _syncForm = new Form
            {
                Opacity = 0.0,
                ShowInTaskbar = false,
                TopMost = false,
                StartPosition = FormStartPosition.CenterScreen
            };
            _syncForm.VisibleChanged += (sender, e) =>
            {
                if (_syncForm.Visible)
                {
                    _syncForm.Hide();
                }
            };

            _syncForm.Show();


            Buffer = new List<WarningBuffer>();
            // With a 1000 ms interval, each relevant change restarts the wait, so the alert
            // appears about a second after the last change.
            _timer.Interval = 1000;

            WarningControl = new WarningControl(_syncForm);
            CreateBufferItems();

            GridController = GardatraMain.Container.ResolveType<IGridController>();
            GridController.RecordChanged += OnRecordChanged;
            GridController.GridDataSourceChanged += OnGridDataSourceChanged;
            _timer.Tick += OnTick;

            // The Hide setting is read before the decision below, so a hidden user starts with the
            // timer stopped.
            RefreshSettings();

            if (!HideWarnings)
            {
                _timer.Start();
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch, adding a buffer only for a grid whose table exists and
        /// has at least one warn field. Find skips grids that share a data-source ID already added.
        /// </summary>
        private void CreateBufferItems()
        {
            Buffer.Clear();

            GridController = GardatraMain.Container.ResolveType<IGridController>();
            var gridControls = GridController.GetRegisteredGridControls();
            var schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            foreach (var gridControl in gridControls)
            {
                var table = schema.GetTableByName(gridControl.DataSourceInfo.TableLogicalName);
                if (table == null)
                {
                    continue;
                }

                // This is a bit test: a field qualifies when the Warnfield bit is set, whatever
                // its other membership bits are.
                var fields = table.FieldCollection.Where(f => (f.Membership & FieldMemberShip.Warnfield) == FieldMemberShip.Warnfield).ToList();
                if (fields.Count == 0)
                {
                    continue;
                }

                var bufferItem = Buffer.Find(b => b.DataSourceID == gridControl.DataSourceInfo.ID);
                if (bufferItem == null)
                {
                    bufferItem = new WarningBuffer(gridControl.DataSourceInfo.ID, table, fields);
                    Buffer.Add(bufferItem); 
                }
            }
        }

        /// <summary>
        /// Undoes the constructor's timer and event wiring, closes the alert and the hidden form,
        /// and logs any failure.
        /// </summary>
        public void Dispose()
        {
            try
            {
                _timer.Stop();
                GridController.RecordChanged -= OnRecordChanged;
                GridController.GridDataSourceChanged -= OnGridDataSourceChanged;
                _timer.Tick -= OnTick;
                WarningControl.Dispose();
                Buffer.Clear();
                _syncForm.Close();
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(this, ex);
            }
        }

        public void RefreshSettings()
        {
            try
            {
                var settings = GardatraMain.Container.ResolveType<ISettings>();
                // Because hide starts false and is passed by ref, it stays false unless ReadValue
                // writes to it.
                var hide = false;

                settings.ReadValue(SettingsScope.User, "Warning", "Hide", ref hide);

                HideWarnings = hide;
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Re-enters itself on the hidden form's thread before closing the alert.
        /// </summary>
        public void SafeHandleClosing()
        {
            if (_syncForm.InvokeRequired)
            {
                _syncForm.Invoke((MethodInvoker)SafeHandleClosing);
                return;
            }

            WarningControl.Dispose();
        }

        /// <summary>
        /// Re-enters itself on the hidden form's thread, refreshes every buffer, and collects the
        /// messages without duplicates.
        /// </summary>
        private void SafeHandleMessages()
        {
            if (_syncForm.InvokeRequired)
            {
                _syncForm.Invoke((MethodInvoker)SafeHandleMessages);
                return;
            }

            var messages = new List<string>();
            // hasChanges is overwritten only by a buffer whose record changed, with whether that
            // buffer has messages, and hasChangesOnce latches once hasChanges is true after any
            // buffer. For example, buffer A changed with no messages and buffer B unchanged with
            // two messages leave both flags false, so the method returns without showing anything.
            var hasChanges = true;
            var hasChangesOnce = false;
            Buffer.ForEach(bufferItem =>
            {
                bufferItem.Update();
                if (bufferItem.HasChanges)
                {
                    hasChanges = bufferItem.Messages.Count > 0;
                }

                if (!hasChangesOnce & hasChanges)
                {
                    hasChangesOnce = hasChanges;
                }

                bufferItem.Messages.ForEach(msg =>
                {
                    // Duplicates are compared case-insensitively, and the first spelling seen is
                    // the one kept.
                    if (messages.Where(m => string.Compare(m, msg, StringComparison.OrdinalIgnoreCase) == 0).Any())
                    {
                        return;
                    }
                    messages.Add(msg);
                });
            });

            if (!hasChangesOnce && (!hasChanges || messages.Count == 0))
            {
                return;
            }

            // WarningControl.Show returns on its own when the list is empty.
            WarningControl.Show(messages);
        }

        private void OnTick(object sender, EventArgs e)
        {
            // Stopping the timer first makes each Start produce a single tick.
            _timer.Stop();
            SafeHandleMessages();
        }

        private void OnGridDataSourceChanged(object sender, DataSourceChangedEventArgs e)
        {
            // Rebuilding replaces every buffer, so CurrentID starts again at 0.
            CreateBufferItems();
        }

        /// <summary>
        /// Reacts to the UPDATE command by mapping the table name to its default data source. It
        /// restarts the delay only when a buffer watches that data source.
        /// </summary>
        public void Update(string tableName)
        {
            try
            {
                if (HideWarnings || string.IsNullOrEmpty(tableName))
                {
                    return;
                }

                var schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
                var table = schema.GetTableByName(tableName);

                if (table == null)
                {
                    return;
                }

                var dataSource = GridController.GetDefaultDataSourceInfo(table.LogicalName);

                // A data-source ID of 0 is treated the same as no data source.
                if (dataSource == null || dataSource.ID == 0)
                {
                    return;
                }

                if (!Buffer.Exists(bufferItem => bufferItem.DataSourceID == dataSource.ID))
                {
                    return;
                }

                _timer.Stop();
                WarningControl.Dispose();
                _timer.Start();
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Does the same as Update, but matches buffers by the data source of the new record.
        /// </summary>
        private void OnRecordChanged(Object sender, RecordChangedEventArgs e)
        {
            try
            {
                if (HideWarnings)
                {
                    return;
                }

                if (e.Newrecord?.DataSourceInfo == null)
                {
                    return;
                }

                if (!Buffer.Exists(bufferItem => bufferItem.DataSourceID == e.Newrecord.DataSourceInfo.ID))
                {
                    return;
                }

                _timer.Stop();
                // The open alert closes at once, and a fresh one may appear when the timer fires.
                WarningControl.Dispose();

                _timer.Start();
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(this, ex);
            }
        }
    }
}
