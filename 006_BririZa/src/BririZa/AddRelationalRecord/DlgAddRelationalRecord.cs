using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BririZa.AddRelationalRecord.Controls;
using BririZa.Helper;
using BririZa.Properties;
using DevExpress.XtraEditors;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;

namespace BririZa.AddRelationalRecord
{
    /// <summary>
    /// Adds records to a table that refers to others: one ForeignKeyDetailControl for each foreign key of the
    /// table picks the records it refers to (a global key always takes part, it has no switch); OK creates a
    /// record for each combination of the picked records.
    /// </summary>
    public class DlgAddRelationalRecord : XtraForm
    {
        private readonly TableInfo _table;
        private readonly List<ForeignKeyDetailControl> _keys;

        public DlgAddRelationalRecord(TableInfo table)
        {
            _table = table;
            _keys = table.FieldCollection.Where(f => (f.Type == FieldType.FK || f.Type == FieldType.GFK) && f.ParentField != null)
                .Select(f => new ForeignKeyDetailControl(f) { Dock = DockStyle.Top }).ToList();

            Text = Resources.RelationalAddDialogTitle + " - " + table.DisplayName;
            ClientSize = new Size(520, 120 + 110 * _keys.Count);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            var keysPanel = new XtraScrollableControl { Dock = DockStyle.Fill };
            // Docked to the top in reverse, so the keys stand in the table's order.
            keysPanel.Controls.AddRange(Enumerable.Reverse(_keys).Cast<Control>().ToArray());
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new SimpleButton { Text = "OK" };
            ok.Click += OnOk_Click;
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(keysPanel);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The number of records created.
        /// </summary>
        public int CreatedRecords { get; private set; }

        public bool HasForeignKeys => _keys.Count > 0;

        private void OnOk_Click(object sender, EventArgs e)
        {
            var keys = _keys.Where(k => k.IsActive || k.Field.Type == FieldType.GFK).ToList();
            if (keys.Count == 0 || keys.Any(k => k.Count == 0))
            {
                XtraMessageBox.Show(this, Resources.NoRecordAvailable, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            keys.ForEach(k =>
            {
                k.DisableControls();
                k.MoveFirst();
            });
            var unitOfWork = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
            var values = new SingleRecord();
            keys.ForEach(k => values.AddField(k.Field));
            do
            {
                var record = (DynamicClass)_table.GetXPClassInfo().CreateNewObject(unitOfWork);
                // A key named FK holds the record it refers to, any other its ID.
                keys.ForEach(k => values.SetFieldValue(k.Field.LogicalName, k.Field.LogicalName.StartsWith("FK")
                    ? unitOfWork.GetObjectByKey(k.Table.GetXPClassInfo(), k.Current.Value) : (object)k.Current.Value));
                values.SaveValues(record);
                CreatedRecords++;
            }
            while (MoveNext(keys));
            unitOfWork.CommitChanges();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The next combination: the last key moves on; at its end it starts again and the one before moves on.
        /// </summary>
        private static bool MoveNext(List<ForeignKeyDetailControl> keys)
        {
            for (int i = keys.Count - 1; i >= 0; i--)
            {
                if (keys[i].MoveNext())
                {
                    return true;
                }
                keys[i].MoveFirst();
            }
            return false;
        }
    }
}
