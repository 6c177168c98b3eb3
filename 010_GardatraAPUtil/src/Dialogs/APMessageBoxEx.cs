/*
 * Shows a modal box with up to three text buttons and reports which one ended it. The caller fills
 * the public fields, then shows the form. OnLoad reads the fields, builds the buttons and wires
 * Enter, while OnKeyDown and OnFormClosing map Esc and closing to escapeButton. Every path ends in
 * Choose or in the closing handler, so buttonPressed is settled once the form is gone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gardatra.APUtil.Dialogs
{
    /// <summary>
    /// A message box with one to three buttons of free text. Buttons are numbered from 1;
    /// returnButton answers Enter and escapeButton answers Esc and closing the box (0: none).
    /// buttonPressed holds the number of the button chosen, 0 when none was.
    /// </summary>
    public class APMessageBoxEx : XtraForm
    {
        /// <summary>
        /// Clamped to 1..3 in OnLoad: 0 gives one button, 5 gives three.
        /// </summary>
        public int buttonCount;
        public int returnButton;
        public int escapeButton;
        public string messageText;
        public string captionText;
        public string button1Text;
        public string button2Text;
        public string button3Text;
        public int buttonPressed;

        private readonly LabelControl labelMessage = new LabelControl();
        private readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel();

        public APMessageBoxEx()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            // Lets the form see Esc in OnKeyDown before the focused button does.
            KeyPreview = true;
            ClientSize = new Size(420, 140);

            labelMessage.AutoSize = false;
            labelMessage.Dock = DockStyle.Fill;
            labelMessage.Padding = new Padding(12);

            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Height = 40;
            panelButtons.Padding = new Padding(6);

            // The filling label goes in before the bottom panel, so the panel docks first and the
            // label takes the space left.
            Controls.Add(labelMessage);
            Controls.Add(panelButtons);
        }

        protected override void OnLoad(EventArgs e)
        {
            Text = captionText;
            labelMessage.Text = messageText;

            string[] texts = { button1Text, button2Text, button3Text };
            int count = Math.Max(1, Math.Min(buttonCount, 3));
            var buttons = new SimpleButton[count];
            for (int i = 0; i < count; i++)
            {
                // A fresh copy on each pass, because a lambda capturing i would share the one loop
                // variable and see its final value.
                int number = i + 1;
                buttons[i] = new SimpleButton { Text = texts[i], Width = 100 };
                buttons[i].Click += (s, a) => Choose(number);
            }

            // RightToLeft flow: add the last button first so button 1 stands leftmost.
            for (int i = count - 1; i >= 0; i--)
                panelButtons.Controls.Add(buttons[i]);

            // A returnButton outside 1..count, such as 0, leaves Enter with no button.
            if (returnButton >= 1 && returnButton <= count)
            {
                AcceptButton = buttons[returnButton - 1];
                ActiveControl = buttons[returnButton - 1];
            }

            base.OnLoad(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && escapeButton >= 1)
            {
                e.Handled = true;
                Choose(escapeButton);
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing by the title bar without a choice counts as escapeButton; with escapeButton
            // 0, buttonPressed stays 0.
            if (buttonPressed == 0 && escapeButton >= 1)
                buttonPressed = escapeButton;
            base.OnFormClosing(e);
        }

        private void Choose(int number)
        {
            buttonPressed = number;
            DialogResult = DialogResult.OK;
        }
    }
}
