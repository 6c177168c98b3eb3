/*
 * Pairs a DlgResult with an untyped result object from a dialog.
 */
using System.Windows.Forms;

namespace ValnoRo.Keywords
{
    public class CustomDlgResult
    {
        public DlgResult DlgResult { get; set; }

        public object ResultObject { get; set; }
    }
}
