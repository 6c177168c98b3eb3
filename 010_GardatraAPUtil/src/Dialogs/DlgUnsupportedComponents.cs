/*
 * Shows a fixed notice about unsupported components with a single OK button.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValnoRo;

namespace Gardatra.APUtil.Dialogs
{
    /// <summary>
    /// Tells the user at start that installed components are not supported by this version.
    /// </summary>
    public class DlgUnsupportedComponents : XtraForm
    {
        public DlgUnsupportedComponents()
        {
            // The caption is shared with the application's message boxes.
            Text = GardatraMain.MessageBoxTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 130);

            // Not auto-sized, so it fills the space above the button panel.
            var labelMessage = new LabelControl
            {
                AutoSize = false,
                Dock = DockStyle.Fill,
                Padding = new Padding(12),
                Text = "Einige installierte Komponenten werden von dieser Version nicht unterstützt."
            };
            var buttonOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
            var panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(6) };
            panelButtons.Controls.Add(buttonOk);

            Controls.Add(labelMessage);
            Controls.Add(panelButtons);
            AcceptButton = buttonOk;
            // Esc presses the same OK button, so Esc also closes the dialog with DialogResult OK.
            CancelButton = buttonOk;
        }
    }
}
