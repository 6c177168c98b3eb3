// Stand-in for the CRM's mail manager bridge (IMailManagerControllerBridge): the mail providers (the host has no
// mail provider add-ins, so there are none and no mail client), the provider chosen for the run, the provider and
// client configuration the user and the system chose (014's MailManager settings, user and global scope), the
// choice of the provider and of the default send type, and the plain text of an HTML body.
namespace GardatraHost
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using ValnoRo;
    using ValnoRo.MailManager.Classes;
    using ValnoRo.MailManager.Classes.Settings;
    using ValnoRo.MailManager.Interfaces;

    /// <summary>IMailManagerControllerBridge: the current mail provider and the HTML-to-text conversion of mail bodies.</summary>
    public class HostMail
    {
        /// <summary>The provider the user chose, kept for the run; null while none is chosen.</summary>
        public MailProvider CurrentMailProvider { get; set; }

        /// <summary>The host has no mail client add-in, so there is no client to send with.</summary>
        public ValnoRo.MailManager.Interfaces.IMailClient CurrentClient => null;

        /// <summary>The mail providers installed: the host has no mail provider add-ins.</summary>
        public MailProvider[] MailProviders => new MailProvider[0];

        /// <summary>Whether there is a client to send with.</summary>
        public bool CheckClient() => CurrentClient != null;

        /// <summary>The provider's client with the configuration set active; null without a provider or when its client cannot be loaded.</summary>
        public IMailClient GetClient(MailProvider mailProvider, string config)
        {
            var client = mailProvider?.CreateOrGetActiveMailClient();
            if (client != null && !string.IsNullOrEmpty(config))
            {
                client.ActiveConfig = config;
            }
            return client;
        }

        /// <summary>The provider the user chose in place of the system's; null while he chose none.</summary>
        public string ChangedMailProviderUserSettings() => UserSettings.Current.ChangedMailProvider;

        /// <summary>The client configuration the user chose; null while he chose none.</summary>
        public string ChangedClientConfigUserSettings() => UserSettings.Current.ChangedClientConfig;

        /// <summary>The provider set for every user; null while none is set.</summary>
        public string MailProviderSystemSettings() => SystemSettings.Current.MailProvider;

        /// <summary>
        /// The provider configuration: a choice among the installed providers; the one chosen with OK becomes the current
        /// provider and the system's. A client configuration needs a client, which the host does not have.
        /// </summary>
        public DialogResult ShowConfigDialog(Config config)
        {
            if (config != Config.MailProvider)
            {
                return DialogResult.Cancel;
            }
            using (var form = new Form { Text = "E-Mail-Provider", Width = 320, Height = 240, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Caption" };
                list.Items.AddRange(MailProviders.Cast<object>().ToArray());
                list.SelectedItem = CurrentMailProvider;
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                var result = form.ShowDialog(GardatraMain.MainForm);
                if (result == DialogResult.OK && list.SelectedItem is MailProvider provider)
                {
                    CurrentMailProvider = provider;
                    SystemSettings.Current.MailProvider = provider.Name;
                    SystemSettings.Current.Save();
                }
                return result;
            }
        }

        /// <summary>
        /// The choice of the user's default send type: the format's, user's or system's account, or one of the installed
        /// providers. A choice is handed on at once; the save action keeps it as the provider the user chose.
        /// </summary>
        public Control GetSendTypeControl(out Action saveAction, Action accountAdded, Action madeChanges, Action<string> getCurrentSelectedDefaultSendType)
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.Add(GetUseFormatUserSystemMailAccountSettings());
            combo.Items.AddRange(MailProviders.Select(p => (object)p.Name).ToArray());
            combo.SelectedItem = UserSettings.Current.ChangedMailProvider;
            if (combo.SelectedIndex < 0)
            {
                combo.SelectedIndex = 0;
            }
            getCurrentSelectedDefaultSendType?.Invoke((string)combo.SelectedItem);
            combo.SelectedIndexChanged += (sender, e) =>
            {
                madeChanges?.Invoke();
                getCurrentSelectedDefaultSendType?.Invoke((string)combo.SelectedItem);
            };
            saveAction = () =>
            {
                UserSettings.Current.ChangedMailProvider = (string)combo.SelectedItem;
                UserSettings.Current.Save();
            };
            return combo;
        }

        /// <summary>The send type that takes the account from the format, else the user's, else the system's.</summary>
        public string GetUseFormatUserSystemMailAccountSettings() => "Format-/Benutzer-/Systemeinstellung";

        /// <summary>The prefix of an account that a format configuration takes from the format.</summary>
        public string GetFromFormatPart() => "Aus Format:";

        /// <summary>The text of an HTML body: scripts and styles dropped, line and paragraph breaks kept, tags removed, entities decoded.</summary>
        public string ConvertHtmlToTextBody(string body)
        {
            if (string.IsNullOrEmpty(body))
            {
                return body;
            }
            string text = Regex.Replace(body, @"<(script|style|head)\b[\s\S]*?</\1\s*>", "", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"\r?\n", " ");
            text = Regex.Replace(text, @"<br\s*/?>|</(p|div|tr|li|h[1-6])\s*>", "\r\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", "");
            text = Regex.Replace(text, @"[ \t]+", " ");
            text = Regex.Replace(text, @" ?\r\n ?", "\r\n");
            return WebUtility.HtmlDecode(text).Trim();
        }
    }
}
