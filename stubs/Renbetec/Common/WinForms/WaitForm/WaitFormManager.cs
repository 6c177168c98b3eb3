// Stand-in for the maker's library (Renbetec.Common.WinForms.WaitForm): a small wait window over
// an owner form; messages are shown after the wait window is closed.
namespace Renbetec.Common.WinForms.WaitForm
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class WaitFormManager : IDisposable
    {
        private readonly Form _owner;
        private readonly bool _useFadeIn;
        private Form _waitForm;

        public WaitFormManager(Form owner, bool useFadeIn = false, bool useFadeOut = false)
        {
            _owner = owner;
            _useFadeIn = useFadeIn;
        }

        public void ShowWaitForm(string caption, string description)
        {
            CloseWaitForm();
            var captionLabel = new Label { Text = caption, Dock = DockStyle.Top, Height = 28, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            var descriptionLabel = new Label { Text = description, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            _waitForm = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedSingle,
                ControlBox = false,
                ShowInTaskbar = false,
                StartPosition = _owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen,
                Size = new Size(300, 90),
                Opacity = _useFadeIn ? 0.95 : 1.0
            };
            _waitForm.Controls.Add(descriptionLabel);
            _waitForm.Controls.Add(captionLabel);
            if (_owner != null && !_owner.IsDisposed)
            {
                _waitForm.Show(_owner);
            }
            else
            {
                _waitForm.Show();
            }

            _waitForm.Refresh();
        }

        public DialogResult ShowMessageBox(string text, string caption = "", MessageBoxIcon icon = MessageBoxIcon.None)
        {
            CloseWaitForm();
            return _owner != null && !_owner.IsDisposed
                ? MessageBox.Show(_owner, text, caption, MessageBoxButtons.OK, icon)
                : MessageBox.Show(text, caption, MessageBoxButtons.OK, icon);
        }

        public void CloseWaitForm()
        {
            if (_waitForm == null)
            {
                return;
            }

            _waitForm.Close();
            _waitForm.Dispose();
            _waitForm = null;
        }

        public void Dispose()
        {
            CloseWaitForm();
        }
    }
}
