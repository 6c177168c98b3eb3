/*
 * Shows the warning messages in a single DevExpress alert that is reused while it stays open. Show
 * joins the non-empty messages with line breaks. If the alert is alive, it replaces the text of
 * the first alert form; otherwise it builds a new AlertControl and shows it over the main form.
 * AlertClosing cancels any close the user did not start while IsAlive is true, so the alert goes
 * away only when the user closes it or Dispose runs. AlertLoad places the alert relative to the
 * main form's centre.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Gardatra.APUtil;
using ValnoRo;
using DevExpress.XtraBars.Alerter;
using Form = System.Windows.Forms.Form;

namespace BririZa.WarnControl
{
    public class WarningControl : IDisposable
    {
        /// <summary>
        /// This flag is true from creating an alert until the user closes it or Dispose runs, and
        /// it decides between updating the alert and creating a new one.
        /// </summary>
        public bool IsAlive;
        private AlertControl _alertControl;

        public Form SyncForm { get; private set; }

        public WarningControl(Form syncForm)
        {
            SyncForm = syncForm;
        }

        public void Show(List<string> messages)
        {
            if (messages == null || messages.Count == 0)
            {
                return;
            }

            var sb = new StringBuilder();
            messages.ForEach(msg =>
            {
                // Empty entries are skipped, and separators go only between the entries kept, so
                // "A", "" and "B" give "A", a newline, "B".
                if (string.IsNullOrEmpty(msg))
                {
                    return;
                }

                if (sb.Length > 0)
                {
                    sb.AppendLine();
                }

                sb.AppendFormat("{0}", msg);
            });

            if (IsAlive)
            {
                // Only the first alert form is updated, and Invalidate makes it repaint with the
                // new text.
                if (_alertControl.AlertFormList.Count > 0)
                {
                    _alertControl.AlertFormList[0].Info.Text = sb.ToString();
                    _alertControl.AlertFormList[0].Invalidate();
                }
            }
            else
            {
                APModules.SetDevExpressDefaultSkin();
                var alertInfo = new AlertInfo(Properties.Resources.SWarningCaption,
                    sb.ToString(), Properties.Resources.sign_warning);

                _alertControl = new AlertControl
                {
                    ShowToolTips = true,
                    ControlBoxPosition = AlertFormControlBoxPosition.Right,
                    FormLocation = AlertFormLocation.TopRight,
                    AutoFormDelay = 0,
                    FormDisplaySpeed = AlertFormDisplaySpeed.Fast,
                    AllowHtmlText = true,
                    ShowPinButton = false,
                    AutoHeight = true
                };
                _alertControl.FormLoad += AlertLoad;
                _alertControl.FormClosing += AlertClosing;

                // This is set before Show, so AlertClosing already treats the new alert as alive.
                IsAlive = true;

                _alertControl.Show(GardatraMain.MainForm, alertInfo);
            }
        }

        public void Dispose()
        {
            // Clearing the flag and detaching the handlers before disposing means the next Show
            // builds a new alert.
            IsAlive = false;
            if (_alertControl != null)
            {
                _alertControl.FormLoad -= AlertLoad;
                _alertControl.FormClosing -= AlertClosing;
                _alertControl.Dispose();
            }
        }

        private void AlertClosing(object sender, AlertFormClosingEventArgs e)
        {
            // A close started by the user clears IsAlive and is allowed to proceed.
            if (e.CloseReason == AlertFormCloseReason.UserClosing)
            {
                IsAlive = false;
            }

            // Any close the user did not start is cancelled while the alert is alive.
            e.Cancel = IsAlive;
        }

        private void AlertLoad(object sender, AlertFormLoadEventArgs e)
        {
            var mainForm = GardatraMain.MainForm;
            var w = e.AlertForm.Size.Width;
            var h = e.AlertForm.Size.Height;

            // With the main form at (100,50) and sized 800x600, and the alert sized 300x100, x is
            // 200 and y is 250. That puts the alert's bottom-right corner at the main form's
            // centre.
            var x = mainForm.Location.X + (mainForm.Width / 2 - w);
            var y = mainForm.Location.Y + (mainForm.Height / 2 - h);

            e.AlertForm.Location = new Point(x, y);
        }
    }
}
