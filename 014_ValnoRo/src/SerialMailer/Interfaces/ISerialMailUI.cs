/*
 * Declares the serial-mail UI. It places mail orders for an address using a profile and a format,
 * picks and looks up mail profiles, builds received formats for an entry, reads the short-mail
 * choices for a table, and shows the formats dialog and the wizard. ShowAccountDialog and
 * ShowFormatsDialog each come with and without an owner window.
 */
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.MailAccounts.Interfaces;
using ValnoRo.PersonalData.Classes;
using ValnoRo.SerialMailer.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace ValnoRo.SerialMailer.Interfaces
{
	public interface ISerialMailUI
	{
		/// <summary>
		/// Each CreateOrder overload adds parameters to the one before it: first owner, then
		/// dataLinks, then serializedContact and hidePopup, then isSystem, and last the flags for
		/// adding the body as a contact note and adding a document without attachments.
		/// </summary>
		bool CreateOrder(ISerialMailProfile mailProfile, Format format, int addressID, string mailAddress, bool createContact, bool addMailtToContact);
		bool CreateOrder(IWin32Window owner, ISerialMailProfile mailProfile, Format format, int addressID, string mailAddress, bool createContact, bool addMailtToContact);
		bool CreateOrder(IWin32Window owner, ISerialMailProfile mailProfile, Format format, int addressID, string mailAddress, bool createContact, bool addMailtToContact, Dictionary<int, int> dataLinks);
		bool CreateOrder(IWin32Window owner, ISerialMailProfile mailProfile, Format format, int addressID, string mailAddress, bool createContact, bool addMailtToContact, Dictionary<int, int> dataLinks, string serializedContact, bool hidePopup);
		bool CreateOrder(IWin32Window owner, ISerialMailProfile mailProfile, Format format, int addressID, string mailAddress, bool createContact, bool addMailtToContact, Dictionary<int, int> dataLinks, string serializedContact, bool hidePopup, bool isSystem);
		bool CreateOrder(IWin32Window owner, ISerialMailProfile mailProfile, Format eMailFormat, int addressID, string mailAddress, bool createContact, bool addMailtToContact, Dictionary<int, int> dataLinks, string serializedContact, bool hidePopup, bool isSystem, bool addMailBodyAsContactNote, bool addDocumentWithoutAttachments);
		ISerialMailProfile GetMailProfileByID(Guid guid);
		string GetMailProfileNameByID(Guid guid);
		IEnumerable<ISerialMailProfile> GetMailProfiles();
		ISerialMailProfile ShowAccountDialog(IWin32Window owner);
		ISerialMailProfile ShowAccountDialog();
		IReceivedFormat GetReceivedFormat(Format format, int entryId, AuditArea auditArea);
		/// <summary>
		/// dataLinks maps int to int, as it does in CreateOrder.
		/// </summary>
		IReceivedFormat GetReceivedFormat(Format format, int entryId, AuditArea auditArea, Dictionary<int, int> dataLinks);
		/// <summary>
		/// For the same table, GetSelectedShortMails returns a list of Guids and
		/// GetSelectedShortMail returns a single Guid.
		/// </summary>
		List<Guid> GetSelectedShortMails(TableInfo tableInfo);
		Guid GetSelectedShortMail(TableInfo tableInfo);
		bool GetShowShortMailPreview(TableInfo tableInfo);
		bool GetAddContactShortMail();
		ISerialMailProfile ShowAccountDialog(IWin32Window owner, IMailAccount selectedMailAccount);
		DialogResult ShowFormatsDialog();
		DialogResult ShowFormatsDialog(IWin32Window owner);
		DialogResult ShowFormatsDialog(IWin32Window owner, TableInfo tableInfo);
		void ShowWizzard(TableInfo tableInfo);
	}
}
