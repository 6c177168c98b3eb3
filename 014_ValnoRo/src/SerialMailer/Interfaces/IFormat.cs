/*
 * Declares a mail format: its caption, subject, body, attachments and preview, the target table
 * and address route, and how sent mails are tied to mail processes. Save, Delete and Reload
 * persist or refresh it.
 */
using ValnoRo.Database.Schema;
using ValnoRo.Mailer.Types;
using System;
using System.Collections.Generic;
namespace ValnoRo.SerialMailer.Interfaces
{
	public interface IFormat
	{
		Guid ID
		{
			set;
			get;
		}
		string Caption
		{
			set;
			get;
		}
		/// <summary>
		/// The list property is get-only, so callers change its items rather than replace the list.
		/// </summary>
		List<IAttachment> Attachments
		{
			get;
		}
		string Body
		{
			set;
			get;
		}
		string Subject
		{
			set;
			get;
		}
		string Description
		{
			set;
			get;
		}
		string Membership
		{
			set;
			get;
		}
		byte[] Preview
		{
			set;
			get;
		}
		MailContentType MailType
		{
			set;
			get;
		}
		string SerializedContact
		{
			set;
			get;
		}
		bool AssignToMailProcess
		{
			set;
			get;
		}
		int MailProcessId
		{
			set;
			get;
		}
		SingleMailProcessOption SingleMailProcessOption
		{
			set;
			get;
		}
		SerialMailProcessOption SerialMailProcessOption
		{
			set;
			get;
		}
		CampaignMailProcessOption CampaignMailProcessOption
		{
			set;
			get;
		}
		/// <summary>
		/// TableInfo and RouteToAddress are read-only, while their id and string forms can be set.
		/// </summary>
		int TableInfoId
		{
			set;
			get;
		}
		TableInfo TableInfo
		{
			get;
		}
		RelationRoute RouteToAddress
		{
			get;
		}
		string RouteToAddressString
		{
			set;
			get;
		}
		string BccMailAddress
		{
			set;
			get;
		}
		void Save();
		void Delete();
		void Reload();
	}
}
