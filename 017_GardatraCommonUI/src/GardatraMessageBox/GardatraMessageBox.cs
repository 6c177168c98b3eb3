/*
 * Shows XtraMessageBox dialogs with the application's caption and its own icon set. Both Show
 * families end in ShowMessageBox. One family takes the application's GardatraMessageBoxIcon and
 * maps it through GetMessageBoxIcon; the other takes the standard MessageBoxIcon and maps it
 * inline. Overloads without an owner pass null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoRo;
using Gardatra.CommonUI.Properties;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Gardatra.CommonUI.GardatraMessageBox
{
    public class GardatraMessageBox
    {
        public static Icon GetMessageBoxIcon(GardatraMessageBoxIcon icon)
        {
            // None yields no icon, and any value outside the listed members throws
            // ArgumentOutOfRangeException.
            switch (icon)
            {
                case GardatraMessageBoxIcon.None:
                    return null;
                case GardatraMessageBoxIcon.Information:
                    return Resources.information;
                case GardatraMessageBoxIcon.Error:
                    return Resources.error;
                case GardatraMessageBoxIcon.Question:
                    return Resources.question;
                case GardatraMessageBoxIcon.Warning:
                    return Resources.warning;
                case GardatraMessageBoxIcon.Success:
                    return Resources.success;
                default:
                    throw new ArgumentOutOfRangeException("icon", icon, null);
            }
        }


        public static DialogResult Show(string text, MessageBoxButtons messageBoxButtons, GardatraMessageBoxIcon icon, MessageBoxDefaultButton messageBoxDefaultButton = MessageBoxDefaultButton.Button1)
        {
            return Show(null, text, messageBoxButtons, icon, messageBoxDefaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons messageBoxButtons, GardatraMessageBoxIcon icon, MessageBoxDefaultButton messageBoxDefaultButton = MessageBoxDefaultButton.Button1)
        {
            Icon myIcon = GetMessageBoxIcon(icon);

            return ShowMessageBox(owner, text, messageBoxButtons, myIcon, messageBoxDefaultButton);
        }

        public static DialogResult Show(string text, MessageBoxButtons messageBoxButtons, MessageBoxIcon icon, MessageBoxDefaultButton messageBoxDefaultButton = MessageBoxDefaultButton.Button1)
        {
            return Show(null, text, messageBoxButtons, icon, messageBoxDefaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons messageBoxButtons, MessageBoxIcon icon, MessageBoxDefaultButton messageBoxDefaultButton = MessageBoxDefaultButton.Button1)
        {
            Icon myIcon;
            // MessageBoxIcon.Error and Stop share Hand's value, Warning shares Exclamation's, and
            // Information shares Asterisk's, so those names also reach the matching cases here.
            // This family has no Success icon; any other value throws.
            switch (icon)
            {
                case MessageBoxIcon.None:
                    myIcon = null;
                    break;
                case MessageBoxIcon.Hand:
                    myIcon = Resources.error;
                    break;
                case MessageBoxIcon.Question:
                    myIcon = Resources.question;
                    break;
                case MessageBoxIcon.Exclamation:
                    myIcon = Resources.warning;
                    break;
                case MessageBoxIcon.Asterisk:
                    myIcon = Resources.information;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("icon", icon, null);
            }

            return ShowMessageBox(owner, text, messageBoxButtons, myIcon, messageBoxDefaultButton);
        }

        private static DialogResult ShowMessageBox(IWin32Window owner, string text, MessageBoxButtons messageBoxButtons, Icon icon, MessageBoxDefaultButton messageBoxDefaultButton)
        {
            // Converts the buttons choice to the DialogResult array that XtraMessageBox shows; for
            // example, YesNo becomes Yes and No.
            var buttons = XtraMessageBox.MessageBoxButtonsToDialogResults(messageBoxButtons);
            XtraMessageBoxArgs args = new XtraMessageBoxArgs()
            {
                Icon = icon,
                Text = text
            };
            // The caption always comes from GardatraMain.MessageBoxTitle; callers cannot set it.
            args.Caption = GardatraMain.MessageBoxTitle;
            args.Owner = owner;
            // Maps the default button to a zero-based index: Button3 gives 2, Button2 gives 1, and
            // Button1 or any other value gives 0.
            args.DefaultButtonIndex = messageBoxDefaultButton == MessageBoxDefaultButton.Button3 ? 2 : messageBoxDefaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            args.Buttons = buttons;
            // Returns the DialogResult of the button the user clicks, which the Show overloads
            // pass on unchanged.
            return XtraMessageBox.Show(args);
        }
    }
}
