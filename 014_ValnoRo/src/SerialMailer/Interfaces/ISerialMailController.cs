/*
 * Declares the serial-mail data controller. It returns formats and outgoing mails as XPCollection
 * results, creates new format, outgoing, entry, attachment, filter, address and data-link objects,
 * and manages changes through commit, explicit transactions and reload.
 */
using ValnoRo.Database.Schema;
using ValnoRo.Mailer.Types;
using ValnoRo.SerialMailer.BusinessObjects;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
namespace ValnoRo.SerialMailer.Interfaces
{
	public interface ISerialMailController
	{
		string CurrentUserName
		{
			get;
		}
		List<string> CurrentUserGroupShortnames
		{
			get;
		}
		/// <summary>
		/// Formats can be filtered by table, mail type, membership and group flag, or fetched by
		/// GUID.
		/// </summary>
		XPCollection<Format> GetFormats(TableInfo currentTableInfo, MailContentType mailType, string membership, bool isGroup);
		Format GetFormatByGUID(Guid id);
		Outgoing CreateOutgoing();
		Format CreateFormat(string caption);
		Format CreateNestedFormat(string caption);
		OutgoingEntrys CreateEntry(int entryID);
		FormatAttachment CreateFormatAttachment();
		OutgoingFilter CreateOutgoingFilter();
		OutgoingAttachment CreateOutgoingAttachment();
		OutgoingMailAddresses CreateOutgoingMailAddress();
		OutgoingDataLink CreateOutgoingDataLink();
		Outgoing GetOutgoingByGUID(Guid id);
		XPCollection<Format> GetAvailableFormats(TableInfo currentTableInfo);
		XPCollection<Format> GetAllFormats(TableInfo tableInfo = null);
		XPCollection<Outgoing> GetOutgoingMails(TableInfo tableInfo = null);
		XPCollection<Outgoing> GetAllOutgoingMails(TableInfo tableInfo = null);
		/// <summary>
		/// CommitChanges reports success as a bool, while the transaction methods return nothing.
		/// </summary>
		bool CommitChanges();
		void BeginTransaction();
		void CommitTransaction();
		void RollbackTransaction();
		void Reload();
	}
}
