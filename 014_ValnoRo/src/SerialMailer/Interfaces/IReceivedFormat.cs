/*
 * Declares a format after it has been filled for one entry. The subject, body, address and ids are
 * read-only, while the attachments, the contact data and the Pbd export and transfer values can be
 * set.
 */
using System.Collections.Generic;
namespace ValnoRo.SerialMailer.Interfaces
{
	public interface IReceivedFormat
	{
		string Subject
		{
			get;
		}
		string Body
		{
			get;
		}
		string MailAddress
		{
			get;
		}
		int AdressIdForContact
		{
			get;
		}
		int EntryId
		{
			get;
		}
		List<string> Attachments
		{
			get;
			set;
		}
		bool UseFormatContact
		{
			get;
			set;
		}
		string SerializedContact
		{
			get;
			set;
		}
		Dictionary<string, List<string>> PbdExportDictionary
		{
			get;
			set;
		}
		string PbdExportReason
		{
			get;
			set;
		}
		string PbdTransferTarget
		{
			get;
			set;
		}
		string PbdTransferTargetCountry
		{
			get;
			set;
		}
		bool PbdTransferPlanned
		{
			get;
			set;
		}
	}
}
