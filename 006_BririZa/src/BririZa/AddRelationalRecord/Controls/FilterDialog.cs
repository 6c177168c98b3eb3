using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using ValnoRo;
using ValnoRo.Database.Schema;

namespace BririZa.AddRelationalRecord.Controls
{
    /// <summary>
    /// Edits the free filter of a foreign key list: an XPO criteria over the fields of the table.
    /// </summary>
    public class FilterDialog : SimpleDialogBase
    {
        private readonly MemoEdit _filter;

        public FilterDialog(TableInfo table, string filter) : base(table?.DisplayName ?? "Filter", new Size(460, 200))
        {
            _filter = new MemoEdit { Dock = DockStyle.Fill, Text = filter };
            ContentPanel.Controls.Add(_filter);
        }

        public string GetFilterString() => _filter.Text;

        /// <summary>
        /// Only a criteria that parses is taken.
        /// </summary>
        protected override bool OnOk()
        {
            try
            {
                CriteriaOperator.Parse(_filter.Text);
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, GardatraMain.MessageBoxTitle);
                return false;
            }
        }
    }
}
