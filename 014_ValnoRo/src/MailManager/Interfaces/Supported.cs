/*
 * Flags enum of seventeen single-bit client capabilities, from 1 up to 65536.
 */
using System;

namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Funktionen, die ein MailClient unterstützen kann.
    /// </summary>
    [Flags]
    public enum Supported
    {
        /// <summary>
        /// Each value is the next power of two, so a client with DisplayMail, SaveMail and
        /// HtmlMails reports 1 + 4 + 128 = 133.
        /// </summary>
        DisplayMail = 1,
        DeleteMail = 2,
        SaveMail = 4,
        SendCC = 8,
        SendBCC = 16,
        Config = 32,
        MailBuffer = 64,
        HtmlMails = 128,
        Folders = 256,
        MarkMail = 512,
        GetMail = 1024,
        MultiThreading = 2048,
        CreateMail = 4096,
        Contacts = 8192,
        IsMailTo = 16384,
        Accounts = 32768,
        ExtraSettings = 65536
    }
}
