/*
 * Declares a second WCF contract for seven operations that IGardatraClient has and
 * IGardatraService lacks. All of them except GetEMailFormats take a window handle as hwnd. Their
 * signatures are kept aligned with the matching IGardatraClient members.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using ValnoRo.AssignMails.BusinessObjects;

namespace ValnoRo.ProcessCommunication.Service
{

    /// <summary>
    /// This is a WCF interface to all long running services.
    /// </summary>
    [ServiceContract]
	public interface IGardatraLongTermService
	{
		[OperationContract]
		bool MailImportCreateNewFormat(string area, bool isGroup, string formatTemplateKey, IntPtr hwnd);
		[OperationContract]
		bool MailImportEditFormat(string key, IntPtr hwnd);

		/// <summary>
		/// The id default of 0 only applies to C# callers of this interface and is not part of the
		/// message.
		/// </summary>
		[OperationContract]
		int ShowMailProcessWizard(IntPtr hwnd, int id = 0);

		[OperationContract]
		string ShowAppendToTask(IntPtr hwnd);
		
		[OperationContract]
		IEnumerable<AssignMailResult> AssignMail(IEnumerable<AssignMailItem> assignMailItems, bool showResult, bool assignToCurrent, bool assignManually, IntPtr hwnd);
		[OperationContract]
		bool HandleExportedPbds(Dictionary<string, List<string>> exportedEntryIdsWithPbd, IntPtr hwnd);
		
		[OperationContract]
		OutlookTemplateObject GetEMailFormats(int addressId);
	}
}
