using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BririZa.ReplaceAndCompleteFields.Model;
using DevExpress.XtraEditors;

namespace BririZa.ReplaceAndCompleteFields.Dialog
{
    /// <summary>
    /// Shows the errors the model found before replacing field values.
    /// </summary>
    public class DlgReplaceCompleteErrors : SimpleDialogBase
    {
        public DlgReplaceCompleteErrors(List<ErrorMessageHelper> errors) : base(ValnoRo.GardatraMain.MessageBoxTitle, new Size(460, 260))
        {
            var list = new ListBoxControl { Dock = DockStyle.Fill };
            // errors must not be null. Each entry adds its ErrorMessage as one line.
            foreach (var error in errors)
                list.Items.Add(error.ErrorMessage);
            ContentPanel.Controls.Add(list);
            // Hides Cancel, leaving only OK.
            CancelDialogButton.Visible = false;
        }
    }
}
