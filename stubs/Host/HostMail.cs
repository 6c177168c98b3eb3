// Stand-in for the CRM's mail manager bridge (IMailManagerControllerBridge): the mail provider chosen for the
// run (the host has no mail provider add-ins, so none until one is set) and the plain text of an HTML body.
namespace GardatraHost
{
    using System.Net;
    using System.Text.RegularExpressions;
    using ValnoRo.MailManager.Classes;

    /// <summary>IMailManagerControllerBridge: the current mail provider and the HTML-to-text conversion of mail bodies.</summary>
    public class HostMail
    {
        /// <summary>The provider the user chose, kept for the run; null while none is chosen.</summary>
        public MailProvider CurrentMailProvider { get; set; }

        /// <summary>The host has no mail client add-in, so there is no client to send with.</summary>
        public ValnoRo.MailManager.Interfaces.IMailClient CurrentClient => null;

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
