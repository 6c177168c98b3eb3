/*
 * Shows the UI languages as radio items, preselects the one stored for the current user, and
 * writes the choice back when OK is clicked or Enter is pressed. The registry value is read once
 * in the constructor, and Cancel leaves it untouched.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Gardatra.Resource;
using Microsoft.Win32;

namespace Gardatra.APUtil.Dialogs
{
    /// <summary>
    /// Picks the language of the user interface. The choice is stored per user as the language
    /// number Res.TryGetLanguageByRegistry reads at the next start; an empty value means the
    /// system language.
    /// </summary>
    public class ConfigUILanguageDlg : XtraForm
    {
        private const string LanguageKeyPath = @"Software\gardatra";
        private const string LanguageValueName = "Language";

        private readonly RadioGroup radioLanguage = new RadioGroup();

        public ConfigUILanguageDlg()
        {
            Text = "Sprache";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 200);

            radioLanguage.Dock = DockStyle.Fill;
            radioLanguage.Properties.Columns = 1;
            radioLanguage.Properties.Items.Add(new RadioGroupItem(string.Empty, "Systemsprache"));
            // Item values are Windows locale ids as strings, matching the labels, and the selected
            // value is the text that gets stored.
            radioLanguage.Properties.Items.Add(new RadioGroupItem("1031", "Deutsch"));
            radioLanguage.Properties.Items.Add(new RadioGroupItem("1033", "English"));
            radioLanguage.Properties.Items.Add(new RadioGroupItem("1036", "Français"));
            radioLanguage.Properties.Items.Add(new RadioGroupItem("1045", "Polski"));

            // An absent value reads as null and becomes the empty string, which is the
            // system-language item.
            string current = Res.ReadValue(Registry.CurrentUser, LanguageKeyPath, LanguageValueName, null)?.ToString() ?? string.Empty;
            // A stored id that is not one of the items, say "1040", selects system language
            // instead of leaving no item selected.
            radioLanguage.EditValue = radioLanguage.Properties.Items.GetItemIndexByValue(current) >= 0 ? current : string.Empty;

            var buttonOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
            var buttonCancel = new SimpleButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };
            var panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(6) };
            panelButtons.Controls.Add(buttonOk);
            panelButtons.Controls.Add(buttonCancel);
            // Only OK saves, and AcceptButton makes Enter click it too.
            buttonOk.Click += (s, e) => SaveLanguage();

            Controls.Add(radioLanguage);
            Controls.Add(panelButtons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        private void SaveLanguage()
        {
            // CreateSubKey opens the key, or creates it when the user has none yet.
            using (var key = Registry.CurrentUser.CreateSubKey(LanguageKeyPath))
            {
                // A null EditValue is stored as empty, so the next start uses the system language.
                key.SetValue(LanguageValueName, (string)radioLanguage.EditValue ?? string.Empty);
            }
        }
    }
}
