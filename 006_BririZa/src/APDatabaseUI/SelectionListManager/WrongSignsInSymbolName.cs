using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValnoRo.Database.Schema;

namespace APDatabaseUI.SelectionListManager
{
    /// <summary>
    /// Lists the symbols whose names hold characters a file name may not hold, with the name they
    /// are exported under; Cancel stops the export.
    /// </summary>
    public class WrongSignsInSymbolName : BririZa.SimpleDialogBase
    {
        private readonly ListBoxControl _list;

        public WrongSignsInSymbolName() : base("Symbols", new Size(420, 300))
        {
            _list = new ListBoxControl { Dock = DockStyle.Fill };
            ContentPanel.Controls.Add(_list);
        }

        public IEnumerable<Symbol> Symbols
        {
            set
            {
                _list.Items.Clear();
                foreach (var symbol in value.Where(s => SelectionManagerHelper.HaveSymbolnameWrongSigns(s.Name)))
                    _list.Items.Add(symbol.Name + "  ->  " + SelectionManagerHelper.ReplaceIllegalCharacter(symbol.Name, string.Empty));
            }
        }

        public bool HaveSymbolnamesWrongSigns(IEnumerable<Symbol> symbols)
        {
            return symbols.Any(s => SelectionManagerHelper.HaveSymbolnameWrongSigns(s.Name));
        }
    }
}
