/*
 * Asks, with three radio items, how queried addresses go on the blacklist and hands the choice out
 * through BlacklistOption. AskUser is preselected, and the caller reads BlacklistOption after
 * ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ValnoRo;

namespace Gardatra.APUtil.Dialogs
{
    /// <summary>
    /// Asks, before queried addresses are deleted, whether they go on the blacklist: none, each
    /// one asked for, or all.
    /// </summary>
    public class DlgAskPbdDeleteQueriedAddresses : XtraForm
    {
        /// <summary>
        /// Item values are these enum members themselves, so EditValue holds a boxed
        /// BlacklistAddOption that the getter casts back.
        /// </summary>
        public enum BlacklistAddOption
        {
            None = 0,
            AskUser = 1,
            AddAll = 2
        }

        private readonly RadioGroup radioOption = new RadioGroup();

        public DlgAskPbdDeleteQueriedAddresses()
        {
            Text = GardatraMain.MessageBoxTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 170);

            var labelQuestion = new LabelControl { Dock = DockStyle.Top, Padding = new Padding(8), Text = "Sollen die gelöschten Adressen in die Sperrliste aufgenommen werden?" };
            radioOption.Dock = DockStyle.Fill;
            radioOption.Properties.Columns = 1;
            radioOption.Properties.Items.Add(new RadioGroupItem(BlacklistAddOption.None, "Keine Adresse aufnehmen"));
            radioOption.Properties.Items.Add(new RadioGroupItem(BlacklistAddOption.AskUser, "Für jede Adresse nachfragen"));
            radioOption.Properties.Items.Add(new RadioGroupItem(BlacklistAddOption.AddAll, "Alle Adressen aufnehmen"));
            // The preselection whenever the caller sets no BlacklistOption before showing the
            // dialog.
            radioOption.EditValue = BlacklistAddOption.AskUser;

            var buttonOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
            var buttonCancel = new SimpleButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };
            var panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(6) };
            panelButtons.Controls.Add(buttonOk);
            panelButtons.Controls.Add(buttonCancel);

            // Added in this order, the panel docks at the bottom first, the label at the top next,
            // and the radio group fills the space between them.
            Controls.Add(radioOption);
            Controls.Add(labelQuestion);
            Controls.Add(panelButtons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        public BlacklistAddOption BlacklistOption
        {
            // Returns the selection whether the dialog closed with OK or Cancel, so the caller
            // must check DialogResult first.
            get => (BlacklistAddOption)radioOption.EditValue;
            // Setting it before showing replaces the preselected item.
            set => radioOption.EditValue = value;
        }
    }
}
