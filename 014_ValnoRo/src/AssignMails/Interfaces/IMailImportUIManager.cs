/*
 * Declares management of mail import formats, each identified by a string key. Creating, editing
 * and running a format take a window handle, and ExecuteFormat can target one message through an
 * optional messageId.
 */
using System;
using System.Collections.Generic;
using ValnoRo.AssignMails.BusinessObjects;

namespace ValnoRo.AssignMails.Interfaces
{
    /// <summary>
    /// Manages the formats used to import mails.
    /// </summary>
    public interface IMailImportUIManager
    {
        bool CreateNewFormat(string area, bool isGroup, string formatTemplateKey, IntPtr hwnd);

        bool DeleteFormat(string key);

        bool EditFormat(string key, IntPtr hwnd);

        void ExecuteFormat(string key, IntPtr hwnd, string messageId = null);

        IEnumerable<MailImportFormatInfo> GetMailFormatNames();

        bool AssignMailAfterExcutingFormat(string key);
    }
}
