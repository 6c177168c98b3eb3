/*
 * Sends one email, rendered from a serial-mail format, to one address record, and supplies the
 * lookups a single-mail UI needs around that. GetMemberships builds the owners the current user
 * may see: System, groups and users. GetMembership maps an area string back to one of them, and
 * GetFormats keeps the Addresses formats owned by that membership; the display and lookup methods
 * build on GetFormats. Send checks the client and format, filters blacklisted recipients when
 * PbdActive, renders the format, and picks a client through GetMailClient and GetProviderType. It
 * then sends either directly or through SendProcessSingleMail. Membership and
 * FormatConfigurationDisplayHelper are small display types.
 */
using ValnoRo;
using ValnoRo.AssignMails.Interfaces;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.MailAccounts.BusinessObjects;
using ValnoRo.MailAccounts.Interfaces;
using ValnoRo.MailManager.Classes;
using ValnoRo.MailManager.Interfaces;
using ValnoRo.PersonalData.Classes;
using ValnoRo.PersonalData.Interfaces;
using ValnoRo.Permissions;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.SerialMailer.BusinessObjects;
using ValnoRo.SerialMailer.Interfaces;
using ValnoRo.UserManagement;
using Gardatra.CommonUI.Formats;
using Gardatra.CommonUI.Utilities;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Gardatra.CommonUI.Formats
{
	public static class SingleEmailFormatHelper
	{

		/// <summary>
		/// Builds one entry per format of the area's membership, in GetFormats order. An unknown
		/// area gives an empty list.
		/// </summary>
		public static List<FormatConfigurationDisplayHelper> GetDisplayFormatsExt(string area)
		{
			List<FormatConfigurationDisplayHelper> ret = new List<FormatConfigurationDisplayHelper>();

			foreach (Format format in GetFormats(area))
			{

				Guid? defaultMailAccount = null;
				// Guid.Empty on the format means no default account, so it becomes null here and
				// callers can test HasValue.
				if (format.DefaultMailAccount != Guid.Empty)
				{
					defaultMailAccount = format.DefaultMailAccount;
				}
				ret.Add(new FormatConfigurationDisplayHelper()
				{
					FormatName = format.Caption,
					DefaultMailAccount = defaultMailAccount
				});
			}
			return ret;
		}

		/// <summary>
		/// Returns only captions, duplicates included. With allowForOutlookAddin true, GetFormats
		/// keeps only formats flagged for the add-in whose table ID is that of Addresses.
		/// </summary>
		public static List<string> GetDisplayFormats(string area, bool allowForOutlookAddin = false)
		{
			List<string> ret = new List<string>();
			foreach (Format format in GetFormats(area, allowForOutlookAddin))
			{
				ret.Add(format.Caption);
			}
			return ret;
		}

		/// <summary>
		/// The area must not be null, since Contains is called on it. A string holding both "[" and
		/// "]" anywhere is treated as a group name, and matching is exact and case-sensitive. For
		/// example, "[Sales]" matches the group whose Longname is "[Sales]", because GetMemberships
		/// stores group Longnames already bracketed. A plain "Sales" first looks for a non-group
		/// named "Sales", then retries as "[Sales]". The method returns null when neither matches.
		/// </summary>
		public static Membership GetMembership(string area)
		{
			List<Membership> memberships = GetMemberships().ToList();
			var isGroup = area.Contains("[") && area.Contains("]");
			var membership = memberships.Find(m => m.IsGroup == isGroup && m.Longname.Equals(area));
			if (membership == null && !isGroup)
			{
				membership = memberships.Find(m => m.Longname.Equals("[" + area + "]"));
			}

			return membership;
		}

		/// <summary>
		/// Returns Longnames in GetMemberships order: "System" first, then groups, then users. Each
		/// string fed back into GetMembership finds its membership again.
		/// </summary>
		public static List<string> GetSingleMailAreas()
		{
			List<Membership> memberships = GetMemberships().ToList();

			List<string> returnValues = new List<string>();

			foreach (Membership membership in memberships)
			{
				// Group Longnames already carry brackets from GetMemberships, e.g. "[Sales]".
				returnValues.Add(membership.Longname);
			}
			return returnValues;
		}

		/// <summary>
		/// Returns false at the first email field without read right, and true when all have it or
		/// when the table has no email fields.
		/// </summary>
		public static bool CheckEmailFieldsPermission(TableInfo tableInfo)
		{
			IDatabasePermissionController dbPermissionController = GardatraMain.Container.ResolveType<IPermissionController>().GetPrimaryDatabasePermissionController();
			// Only fields flagged with the EMail membership bit count as email fields. With none,
			// the check passes.
			List<FieldInfo> fields = tableInfo.FieldCollection.Where(f => (f.Membership & ValnoRo.Database.BusinessObjects.Schema.FieldMemberShip.EMail) == ValnoRo.Database.BusinessObjects.Schema.FieldMemberShip.EMail).ToList();
			foreach (FieldInfo field in fields)
			{
				ColumnRight right = dbPermissionController.GetColumnRight(field.ID, tableInfo.LogicalName, false);

				if (!right.HasFlag(ColumnRight.Read))
				{
					// When foreign group permissions are inactive, the first lookup is final. Only
					// when they are active is a second lookup made, with the last argument true,
					// and only that second failure is logged.
					if (!dbPermissionController.DBForeignGroupPermissionsActive)
					{
						return false;
					}
					right = dbPermissionController.GetColumnRight(field.ID, tableInfo.LogicalName, true);
					if (!right.HasFlag(ColumnRight.Read))
					{
						GardatraMain.Logger.Debug("SingleEmailFormatHelper.CheckEmailFieldsPermission() - no permission for field " + field.DisplayName);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Maps the display names of the Addresses email fields to this record's values and skips
		/// null or empty values. An addressId of 0, or one with no stored record, gives an empty
		/// dictionary.
		/// </summary>
		public static Dictionary<string, string> GetEMailFieldsAndAddresses(int addressId)
		{
			Dictionary<string, string> emailAddresses = new Dictionary<string, string>();
			if (addressId == 0)
				return emailAddresses;
			Address address = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(addressId);
			if (address == null)
				return emailAddresses;
			// The record is reloaded before its members are read.
			address.Reload();

			// Fields count as email fields only when the EMail membership bit is set.
			// Dictionary.Add requires unique keys, so each field's DisplayName must differ.
			List<FieldInfo> EmailFields = ValnoRo.Database.Schema.TableInfo.Addresses.FieldCollection.Where(f => (f.Membership & ValnoRo.Database.BusinessObjects.Schema.FieldMemberShip.EMail) == ValnoRo.Database.BusinessObjects.Schema.FieldMemberShip.EMail).ToList();
			foreach (FieldInfo fieldInfo in EmailFields)
			{
				//Get EMailAddress and add address to list
				string strEmailAddress = address.GetMemberValue(fieldInfo.LogicalName) as string;
				if (!string.IsNullOrEmpty(strEmailAddress))
				{
					// Useful to display the 'Type of EMail':
					emailAddresses.Add(fieldInfo.DisplayName, strEmailAddress);
				}
			}
			return emailAddresses;
		}

		/// <summary>
		/// Gets the account display text.
		/// </summary>
		/// <param name="account">The account.</param>
		/// <param name="memberships">The memberships.</param>
		public static string GetMailAccountDisplayText(MailAccount account, List<Membership> memberships)
		{
			// Matches a membership with the same group flag whose Shortname equals
			// account.Membership, ignoring case. For example, group "[Sales]" with Shortname "SAL"
			// and account membership "sal" gives "[Sales]:" followed by the account's address.
			// With no match the prefix is "System:".
			string longname = memberships.Where(m => m.IsGroup == account.IsGroup && String.Compare(m.Shortname, account.Membership, StringComparison.OrdinalIgnoreCase) == 0).Select(m => m.Longname).FirstOrDefault();
			if (string.IsNullOrEmpty(longname))
			{
				return string.Format("System:{0}", account.EMailAddress);
			}
			return string.Format("{0}:{1}", longname, account.EMailAddress);
		}

		/// <summary>
		/// Gets the MailClient for MailProvider. 
		/// When no mailprovider is passed, the current mailprovider will be obtained in the following order
		/// user selected, system defined, current mail provider.
		/// </summary>
		public static IMailClient GetMailClient(string selectedMailProvider)
		{
			// Stays null when no client is resolved, when the provider string is Unknown, or when
			// anything throws.
			IMailClient mailClient = null;
			try
			{
				IMailManagerControllerBridge mailManagerController = GardatraMain.Container.ResolveType<IMailManagerControllerBridge>();
				MailProvider mailProvider;

				if (string.IsNullOrWhiteSpace(selectedMailProvider))
				{
					selectedMailProvider = mailManagerController.ChangedMailProviderUserSettings();
					if (string.IsNullOrEmpty((selectedMailProvider)))
					{
						selectedMailProvider = mailManagerController.MailProviderSystemSettings();
					}
					if (string.IsNullOrEmpty((selectedMailProvider)))
					{
						selectedMailProvider = mailManagerController.CurrentMailProvider.Name;
					}
				}

				// The provider string may be a bare name such as "SMTP" or "OUTLOOK", or carry a
				// colon, such as "SMTP:" plus an account address. GetProviderType classifies the
				// colon form as SmtpSpecific, and Unknown matches no case, leaving the client
				// null.
				if (!string.IsNullOrWhiteSpace(selectedMailProvider))
				{
					string providerName;
					var type = GetProviderType(selectedMailProvider, out providerName);
					switch (type)
					{
						// Uses the user's changed client config. If that gives no client and
						// CheckClient succeeds, the current client is taken instead.
						case ProviderType.Outlook:
							mailProvider = mailManagerController.MailProviders.Where(p => string.Compare(p.Name, "OUTLOOK", StringComparison.OrdinalIgnoreCase) == 0).FirstOrDefault();
							if (mailProvider != null)
							{
								mailClient = mailManagerController.GetClient(mailProvider, mailManagerController.ChangedClientConfigUserSettings());
							}
							if (mailClient == null && mailManagerController.CheckClient())
							{
								mailClient = mailManagerController.CurrentClient;
							}
							break;
						// Looks up the provider by providerName; MailTo uses the MAPI provider
						// name set by GetProviderType. If no provider matches, the null lookup
						// result is still passed to GetClient.
						case ProviderType.Exchange:
						case ProviderType.Mapi:
						case ProviderType.MailTo:
						case ProviderType.Lotus:
						case ProviderType.Groupwise:
							mailProvider = mailManagerController.MailProviders.Where(p => string.Compare(p.Name, providerName, StringComparison.OrdinalIgnoreCase) == 0).FirstOrDefault();
							mailClient = mailManagerController.GetClient(mailProvider, string.Empty);
							break;
						// Without a colon, Split gives one part and the user's client config is
						// used. With exactly two parts, for example "SMTP:" plus an address giving
						// ["SMTP", address], the address is converted to the ID of the first
						// available account with exactly that EMailAddress. If no account matches,
						// the address text itself is passed to GetClient. Strings with more than
						// one colon fall back to the user config.
						case ProviderType.Smtp:
						case ProviderType.SmtpSpecific:
							{
								mailProvider = mailManagerController.MailProviders.Where(p => string.Compare(p.Name, "SMTP", StringComparison.OrdinalIgnoreCase) == 0).FirstOrDefault();
								if (mailProvider == null)
								{
									break;
								}
								var SmtpAccountData = selectedMailProvider.Split(':');
								var configNameOrId = SmtpAccountData.Length == 2 ? SmtpAccountData[1] : mailManagerController.ChangedClientConfigUserSettings();
								bool configConversionNeeded = SmtpAccountData.Length == 2;

								if (string.IsNullOrWhiteSpace(configNameOrId))
								{
									break;
								}
								if (configConversionNeeded)
								{
									var clientConfigController = GardatraMain.Container.ResolveType<IMailAccountController>();
									var smtpAccount = clientConfigController.GetAvailableMailAccounts().ToList().FindAll(acc => acc.EMailAddress.Equals(configNameOrId)).FirstOrDefault();
									if (smtpAccount != null)
									{
										configNameOrId = smtpAccount.ID.ToString();
									}
								}
								if (string.IsNullOrWhiteSpace(configNameOrId))
								{
									break;
								}
								mailClient = mailManagerController.GetClient(mailProvider, configNameOrId);
								if (mailClient == null && mailManagerController.CheckClient())
								{
									mailClient = mailManagerController.CurrentClient;
								}
								break;
							}
					}
				}

			}
			catch (Exception ex)
			{
				// The exception is only logged. Callers get null, the same result as when no
				// client is found.
				GardatraMain.Logger.Error("Error in Gardatra.CommonUI.Formats.SingleEmailFormatHelper.GetMailClient() ", ex);
				mailClient = null;
			}
			return mailClient;
		}

		/// <summary>
		/// Classification of provider strings, shared by GetMailClient and the ActiveConfig check
		/// in Send.
		/// </summary>
		private enum ProviderType
		{
			Unknown,
			Outlook,
			Exchange,
			Mapi,
			MailTo,
			Lotus,
			Groupwise,
			Smtp,
			SmtpSpecific
		}

		/// <summary>
		/// Exact names are compared first, ignoring case, so "SMTP" is Smtp while "SMTP:x" reaches
		/// the later tests. The MAILTO check comes before the generic colon check because
		/// "mailto:..." also contains a colon. Any other string with a colon, for example
		/// "Exchange:x", becomes SmtpSpecific. Anything else gives Unknown with providerName null.
		/// The input must be non-null for the ToUpper calls.
		/// </summary>
		private static ProviderType GetProviderType(string mailProvider, out string providerName)
		{
			ProviderType ret = ProviderType.Unknown;
			providerName = null;

			if (string.Compare(mailProvider, "OUTLOOK", StringComparison.OrdinalIgnoreCase) == 0)
			{
				ret = ProviderType.Outlook;
				providerName = "OUTLOOK";
			}
			else if (string.Compare(mailProvider, "EXCHANGE", StringComparison.OrdinalIgnoreCase) == 0)
			{
				ret = ProviderType.Exchange;
				providerName = "EXCHANGE";
			}
			else if (string.Compare(mailProvider, "MAPI", StringComparison.OrdinalIgnoreCase) == 0)
			{
				ret = ProviderType.Mapi;
				providerName = "MAPI";
			}
			else if (string.Compare(mailProvider, "LOTUS", StringComparison.OrdinalIgnoreCase) == 0)
			{
				ret = ProviderType.Lotus;
				providerName = "LOTUS";
			}
			else if (string.Compare(mailProvider, "GROUPWISE", StringComparison.OrdinalIgnoreCase) == 0)
			{
				ret = ProviderType.Groupwise;
				providerName = "GROUPWISE";
			}
			else if (string.Compare(mailProvider, "SMTP", StringComparison.OrdinalIgnoreCase) == 0)
			{
				ret = ProviderType.Smtp;
				providerName = "SMTP";
			}
			else if (mailProvider.ToUpper().Contains("MAILTO:"))
			{
				ret = ProviderType.MailTo;
				providerName = "MAPI";
			}
			else if (mailProvider.ToUpper().Contains(":"))
			{
				ret = ProviderType.SmtpSpecific;
				providerName = "SMTP";
			}

			return ret;
		}

		/// <summary>
		/// Sends the specified adress id.
		/// Sends the specified mail id.
		/// </summary>
		/// <param name="adressId">The adress id.</param>
		/// <param name="area">The area.</param>
		/// <param name="formatName">Name of the format.</param>
		/// <param name="email">The email.</param>
		/// <param name="selectedProvider">The selected mail provider</param>
		public static void Send(int adressId, string area, string formatName, string email, string selectedProvider)
		{
			// Every early stop either shows a message box or returns silently. Exceptions are
			// caught below and logged, never rethrown.
			try
			{
				var mailManagerController = GardatraMain.Container.ResolveType<IMailManagerControllerBridge>();
				// A current client is required up front, even though a different client may be
				// resolved later from selectedProvider.
				if (mailManagerController.CurrentClient == null)
				{
					XtraMessageBox.Show(GardatraMain.MainForm, Gardatra.CommonUI.Properties.Resources.WarningNoEMailClient, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				// Exact, case-sensitive caption match within the area's formats; with duplicate
				// captions the first wins.
				Format format = GetFormat(area, formatName);
				if (format == null)
				{
					XtraMessageBox.Show(GardatraMain.MainForm, Gardatra.CommonUI.Properties.Resources.WarningNoFormatFound, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				// The recipient passes through the blacklist filter along with the record's
				// display name, which is null if the address is not found. An empty result stops
				// the send without a message from this method.
				if (GardatraMain.GardatraStatusInfo.PbdActive)
				{
					Address address = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(adressId);
					if (GardatraMain.Container.ResolveType<IPersonalDataControllerUI>().FilterBlacklistedEmailAddresses(new List<PersonalDataEMailAddresses> { new PersonalDataEMailAddresses {
						EMail = email,
						RecordDisplayString=address?.GetDisplayNameForScope( ValnoRo.Database.BusinessObjects.Schema.DisplayFormatScope.Default, true)

					} }, AuditArea.SingleMail).Count == 0)
					{
						return;
					}
				}


				// Any MailContentType other than Text is handled as HTML.
				bool isHtml = format.MailType != ValnoRo.Mailer.Types.MailContentType.Text;

				var serialMailUI = GardatraMain.Container.ResolveType<ISerialMailUI>();
				// Renders subject, body, attachments and the PBD values for this address. A null
				// result ends the send, and a contact is deserialized only when one was
				// serialized.
				var receivedFormat = serialMailUI.GetReceivedFormat(format, adressId, AuditArea.SingleMail);
				if (receivedFormat == null)
				{
					return;
				}
				Contact contact = !string.IsNullOrEmpty(receivedFormat.SerializedContact) ? XPSerializer<Contact>.Load(receivedFormat.SerializedContact) : null;


				// Applies only when the caller gave no provider. If the user's changed provider
				// setting equals the use-format setting, the format's DefaultMailAccount decides.
				// A non-empty account turns its mail profile into the provider string; an empty
				// one clears the user's changed setting and leaves selectedProvider empty.
				if (string.IsNullOrEmpty(selectedProvider))
				{
					bool useFormatMailProviderSettings = false;
					var mailProviderUserSystemSettings = mailManagerController.ChangedMailProviderUserSettings();

					if (!string.IsNullOrWhiteSpace(mailProviderUserSystemSettings) && mailProviderUserSystemSettings.Equals(mailManagerController.GetUseFormatUserSystemSettings()))
					{
						useFormatMailProviderSettings = true;
					}
					if (useFormatMailProviderSettings)
					{

						Guid defaultEntry = Guid.Empty;
						if (!defaultEntry.Equals(format.DefaultMailAccount))
						{
							selectedProvider = serialMailUI.GetMailProfileByID(format.DefaultMailAccount).ToString();
						}
						else
						{
							mailManagerController.ClearChangedMailProviderUserSettings();
						}
					}
				}


				// With an empty selectedProvider, GetMailClient applies its own fallback order.
				var currentMailClient = GetMailClient(selectedProvider);
				if (currentMailClient != null)
				{
					{
						#region mailTO Again ?
						string providerName;
						// mailTo does not use ActiveConfig
						if (!string.IsNullOrEmpty(selectedProvider) && GetProviderType(selectedProvider, out providerName) != ProviderType.MailTo)
						{
							// Reflection looks for a public instance property named ActiveConfig
							// on the client's runtime type. Client types without it skip the
							// check, and an empty value shows the no-access message naming the
							// provider and aborts.
							var activeConfigProperty = currentMailClient.GetType().GetProperty("ActiveConfig");
							if (activeConfigProperty != null)
							{
								string activeConfig = activeConfigProperty.GetValue(currentMailClient) as string;
								if (string.IsNullOrEmpty(activeConfig))
								{
									XtraMessageBox.Show(string.Format(Gardatra.CommonUI.Properties.Resources.SingleEmailFormatHelper_NoAccess, selectedProvider), GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
							}
						}

						#endregion
					}
					// Supports(Supported.HtmlMails) false for an HTML format asks the user; No cancels.
					// A null client skips these checks and is passed on to the send call.
					if (isHtml && !currentMailClient.Supports(Supported.HtmlMails) && XtraMessageBox.Show(Gardatra.CommonUI.Properties.Resources.RES_NO_HTML_SUPPORTED, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						return;
					}
				}


				// Formats assigned to a mail process go through SendProcessSingleMail with the
				// user's preview setting. Otherwise the mail is sent directly, with the same flags
				// as that method's None path.
				if (format.AssignToMailProcess)
				{
					SendProcessSingleMail(format, receivedFormat, isHtml, contact, currentMailClient, email, adressId,
						mailManagerController.ShowPreviewUserSettings(),receivedFormat.PbdExportDictionary,receivedFormat.PbdExportReason,receivedFormat.PbdTransferTarget,receivedFormat.PbdTransferPlanned
							,receivedFormat.PbdTransferTargetCountry);
				}
				else
				{

					// The provider name is derived again only to decide on the Outlook 64-bit
					// notice. Unlike GetMailClient, there is no fallback to CurrentMailProvider,
					// and only an exact "Outlook", ignoring case, triggers the notice.
					var mailProvider = selectedProvider;

					if (string.IsNullOrWhiteSpace(selectedProvider))
					{
						mailProvider = mailManagerController.ChangedMailProviderUserSettings();
						if (string.IsNullOrEmpty(mailProvider))
						{
							mailProvider = mailManagerController.MailProviderSystemSettings();
						}
					}

					if (string.Compare(mailProvider, "Outlook", StringComparison.OrdinalIgnoreCase) == 0)
					{
						var commonSystemInfos = new CommonSystemInfos();
						commonSystemInfos.ShowInfoIfOutlook64Bit("SingleEmailFormatHelper");
					}


					mailManagerController.SendMail(currentMailClient, email, adressId, receivedFormat.Subject, receivedFormat.Body, isHtml, receivedFormat.Attachments,
						mailManagerController.ShowPreviewUserSettings(), contact,
						false, true, false, receivedFormat.PbdExportDictionary,receivedFormat.PbdExportReason,receivedFormat.PbdTransferTarget,receivedFormat.PbdTransferPlanned,receivedFormat.PbdTransferTargetCountry);
				}


			}
			catch (Exception ex)
			{
				// Only logged; the user sees no message for an exception.
				GardatraMain.Logger.Error("Error in Send", ex);
			}
		}

		/// <summary>
		/// Sends the process single mail.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="receivedFormat">The received format.</param>
		/// <param name="isHtml">if set to <c>true</c> [is HTML].</param>
		/// <param name="contact">The contact.</param>
		/// <param name="currentMailClient">The current mail client.</param>
		/// <param name="mailAddress">The mail address.</param>
		/// <param name="addressId">The address id.</param>
		/// <param name="displayMail">if set to <c>true</c> [display mail].</param>
		public static void SendProcessSingleMail(Format format, IReceivedFormat receivedFormat, bool isHtml, Contact contact, IMailClient currentMailClient, string mailAddress,
			int addressId, bool displayMail, Dictionary<string, List<string>> pbdExportDictionary = null, string pbdReason = "", string pbdTransferTarget = "", bool pbdTransferPlanned = false, string pbdTransferTargetCountry = "")
		{
			// Decides whether the mail is sent plainly or tied to the format's mail process, new
			// or existing, then sends it with the given client and PBD values.
			var mailManagerController = GardatraMain.Container.ResolveType<IMailManagerControllerBridge>();
			var assignMailsUIManager = GardatraMain.Container.ResolveType<IAssignMailsUIManager>();


			SingleMailProcessOption mailProcessOption = format.SingleMailProcessOption;
			int mailProcessId = default(int);
			bool createNewProcessMail;
			string subject = receivedFormat.Subject;

			// Ask means the format leaves the choice to the user; cancelling the dialog sends
			// nothing.
			if (mailProcessOption == SingleMailProcessOption.Ask)
			{
				using (var dialog = new DlgAskSingleMailProcess(format.MailProcess))
				{
					if (dialog.ShowDialog() != DialogResult.Cancel)
					{
						mailProcessOption = dialog.MailProcessOption;
					}
					else
					{
						return;
					}
				}
			}
			// None sends plainly and returns. AddNew creates a new process with id 0.
			// AssignToSelected uses the selected process id and never creates one, even when the
			// id is 0. AddNewIfNotSelected creates one only when nothing is selected, that is when
			// the id is 0. Any other value sends with id 0 and no new process.
			switch (mailProcessOption)
			{
				case SingleMailProcessOption.None:
					mailManagerController.SendMail(currentMailClient, mailAddress, addressId, subject, receivedFormat.Body, isHtml, receivedFormat.Attachments,
						displayMail, contact, false, true, false, pbdExportDictionary, pbdReason, pbdTransferTarget, pbdTransferPlanned, pbdTransferTargetCountry);
					return;
				case SingleMailProcessOption.AddNew:
					createNewProcessMail = true;
					break;
				case SingleMailProcessOption.AssignToSelected:
					mailProcessId = assignMailsUIManager.GetCurrentSelectedMailProcessId(format.MailProcess);
					createNewProcessMail = false;
					break;
				case SingleMailProcessOption.AddNewIfNotSelected:
					mailProcessId = assignMailsUIManager.GetCurrentSelectedMailProcessId(format.MailProcess);
					createNewProcessMail = mailProcessId == 0;
					break;
				default:
					createNewProcessMail = false;
					break;
			}
			// Only an existing process id tags the subject. For example, subject "Offer", template
			// "#" and id 42 give "Offer #42".
			if (mailProcessId > 0)
			{
				subject = subject + " " + format.MailProcess.SubjectTemplate + mailProcessId.ToString();
			}

			mailManagerController.SendMailWithProcessMail(currentMailClient, mailAddress, addressId, createNewProcessMail, format.MailProcess, mailProcessId, subject,
				receivedFormat.Body, isHtml, receivedFormat.Attachments, displayMail, contact, false, true, false, pbdExportDictionary,pbdReason,pbdTransferTarget,pbdTransferPlanned,pbdTransferTargetCountry);
		}

		/// <summary>
		/// Returns null when the area is unknown or no caption matches exactly; the comparison is
		/// case-sensitive.
		/// </summary>
		private static Format GetFormat(string area, string formatName)
		{
			return GetFormats(area).Find(f => f.Caption.Equals(formatName));
		}

		/// <summary>
		/// Keeps formats of the Addresses table whose group flag matches the membership and whose
		/// Membership equals its Shortname, ignoring case. An unknown area gives an empty list.
		/// Each call rebuilds the memberships and queries the available formats again; ToList runs
		/// the deferred query once.
		/// </summary>
		private static List<Format> GetFormats(string area, bool allowForOutlookAddin = false)
		{
			IEnumerable<Format> formats = Enumerable.Empty<Format>();

			Membership membership = GetMembership(area);
			if (membership != null)
			{
				formats = GardatraMain.Container.ResolveType<ISerialMailController>().GetAvailableFormats(TableInfo.Addresses).Where(format => format.IsGroup == membership.IsGroup && String.Compare(format.Membership, membership.Shortname, StringComparison.OrdinalIgnoreCase) == 0);
				if (allowForOutlookAddin)
				{
					formats = formats.Where(x => x.AllowForOutlookAddin == allowForOutlookAddin && x.TableInfoId == TableInfo.Addresses.ID);
				}
			}
			return formats.ToList();
		}

		/// <summary>
		/// With system permissions inactive, both flags stay true, so every group and every user is
		/// listed. When active, ModifyAll sets onlyMemberGroupsAllowed and
		/// CreateDeleteFormatConfigurations sets isFormatManagerAdministrator, and an administrator
		/// forces the first flag true.
		/// </summary>
		public static IEnumerable<Membership> GetMemberships()
		{
			List<Membership> memberships = new List<Membership>();
			IUserManagement userManagement = GardatraMain.Container.ResolveType<IUserManagement>();
			var permController = GardatraMain.Container.ResolveType<IPermissionController>();
			bool onlyMemberGroupsAllowed = true;
			bool isFormatManagerAdministrator = true;
			if (permController.SysPermissionsActive)
			{
				onlyMemberGroupsAllowed = permController.HasPermission(SysPermission.FormatManager, SysPermissionRight.ModifyAll);
				isFormatManagerAdministrator = permController.HasPermission(SysPermission.FormatManager, SysPermissionRight.CreateDeleteFormatConfigurations);
			}

			if (isFormatManagerAdministrator)
			{
				onlyMemberGroupsAllowed = true;
			}

			// When onlyMemberGroupsAllowed is true, every group is kept; when false, only groups
			// containing the current user. For example, ModifyAll without
			// CreateDeleteFormatConfigurations gives all groups but only the current user. The
			// non-short-circuit | evaluates both sides.
			var userGroups = userManagement.Groups.Where(group => group.Users.Contains(userManagement.CurrentUser) | onlyMemberGroupsAllowed).ToList();
			// All users for an administrator, otherwise only the current user.
			var users = userManagement.Users.Where(user => user == userManagement.CurrentUser | isFormatManagerAdministrator).ToList();

			// "System" always comes first, then groups with bracketed Longnames, then users;
			// GetSingleMailAreas and GetMembership rely on these Longnames.
			memberships.Add(new Membership() { IsGroup = false, Longname = "System", Shortname = "System" });
			userGroups.ForEach(group => memberships.Add(new Membership() { IsGroup = true, Longname = string.Format("[{0}]", group.Longname), Shortname = group.Shortname }));
			users.ForEach(user => memberships.Add(new Membership() { IsGroup = false, Longname = user.Longname, Shortname = user.Shortname }));

			return memberships;
		}
	}

	/// <summary>
	/// Membership
	/// </summary>
	public class Membership
	{
		/// <summary>
		/// Setters are internal, so only this assembly sets these values; GetMemberships fills
		/// them.
		/// </summary>
		public bool IsGroup { get; internal set; }

		public string Longname { get; internal set; }

		/// <summary>
		/// Formats and mail accounts are matched against this value, ignoring case, not against
		/// Longname.
		/// </summary>
		public string Shortname { get; internal set; }

		#region Overrides

		/// <summary>
		/// Returns a <see cref="System.String"></see> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"></see> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// Groups get brackets around Longname; other memberships return Longname unchanged.
			if (IsGroup)
			{
				return string.Format("[{0}]", Longname);
			}
			return Longname;
		}

		#endregion Overrides
	}

	/// <summary>
	/// Format configuration display helper functionl. Display information and other data about serial mail configuration
	/// </summary>
	public class FormatConfigurationDisplayHelper : IComparable<FormatConfigurationDisplayHelper>, IComparable
	{
		/// <summary>
		/// Holds the format caption, which ToString returns and both CompareTo overloads sort by.
		/// </summary>
		public string FormatName { get; set; }


		/// <summary>
		/// Null when the format has no default account; it is never Guid.Empty.
		/// </summary>
		public Guid? DefaultMailAccount { get; set; }

		#region Overrides

		/// <summary>
		/// Returns a <see cref="System.String"></see> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"></see> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			return FormatName;
		}

		#endregion Overrides

		#region IComparable<FormatConfigurationDisplayHelper> Members

		/// <summary>
		/// Compares to.
		/// </summary>
		/// <param name="other">The other.</param>
		public int CompareTo(FormatConfigurationDisplayHelper other)
		{
			// Ordinal comparison ignoring case, so "abc" and "ABC" sort as equal. The other
			// instance must not be null.
			return string.Compare(FormatName, other.FormatName, StringComparison.OrdinalIgnoreCase);
		}

		#endregion IComparable<FormatConfigurationDisplayHelper> Members

		#region IComparable Members

		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <param name="other">An object to compare with this instance.</param>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared. The return value has these meanings:
		/// Value
		/// Meaning
		/// Less than zero
		/// This instance precedes <paramref name="other"/> in the sort order.
		/// Zero
		/// This instance occurs in the same position in the sort order as <paramref name="other"/>.
		/// Greater than zero
		/// This instance follows <paramref name="other"/> in the sort order.
		/// </returns>
		public int CompareTo(object other)
		{
			// The other object must be a non-null FormatConfigurationDisplayHelper; anything else
			// makes the cast or member access throw.
			return string.Compare(FormatName, ((FormatConfigurationDisplayHelper)other).FormatName, StringComparison.OrdinalIgnoreCase);
		}

		#endregion IComparable Members
	}
}
