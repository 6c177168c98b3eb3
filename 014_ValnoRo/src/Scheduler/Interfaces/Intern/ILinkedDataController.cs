using System.Collections.Generic;

using ValnoRo.Messaging;
using ValnoRo.ProtocolParser.Interfaces;
using ValnoRo.Scheduler.Classes;
using ValnoRo.Scheduler.Events;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// Reads the gardatra links saved in the scheduler or task
	/// </summary>
	public interface ILinkedDataController
	{

		/// <summary>
		/// Raised when the link set changes, so views can redraw.
		/// </summary>
		event LinksChangedEventHandler LinksChanged;

		/// <summary>
		/// The address, either the main one or the one added.
		/// </summary>
		AddressToSaveAndDisplay AddressToSaveAndDisplay { get; set; }
		/// <summary>
		/// Used to seperate addresses, linkedData and main address
		/// </summary>
		AppointmentLinks AppointmentLinks { get; }
		/// <summary>
		/// List of links to save.
		/// </summary>
		List<LinkToSave> LinksToSave { get; set; }
		/// <summary>
		/// True only when a main address, as distinct from an added one, is stored.
		/// </summary>
		bool IsMainAddressSet { get; }

		/// <summary>
		/// Must succeed before the other members are used.
		/// </summary>
		bool InitLinkedDataController();
		bool ReadLinks(AppointmentLinks links);
		AddressToSaveAndDisplay GetAddressToSaveAndDisplayToLink(string link);
		bool AddAddress(string link);
		/// <summary>
		/// Takes no argument, so it removes the current address only.
		/// </summary>
		void RemoveAddress();
		GardatraMessageLinkType GetGardatraMessageLinkType(GardatraURLType linkType);
		void AddLinkedData(GardatraMessageLinkType linkType, string caption, string description, string link, string multilineCaption);
		void AddLinkedData(LinkToSave link);
		void RemoveLinkedData(string link);
		bool IsAddressLinkedAsMain(string link);
		bool IsLinkedAsData(string link);
		string GetLinkedData();

		/// <summary>
		/// inGardatraProcess chooses whether links are resolved inside the host process.
		/// </summary>
		List<ISchedulerLink> GetLinks(SchedulerData currentEntry, string tmProviderName, string owner, bool inGardatraProcess);
		List<ISchedulerLink> GetLinks(ISchedulerEntry currentEntry, string tmProviderName, string owner, bool inGardatraProcess);
		/// <summary>
		/// Text and HTML forms take the same separator, placed between links.
		/// </summary>
		string ConvertLinksToNotesText(IEnumerable<LinkToSave> links, string separator);
		string ConvertLinksToNotesHtml(IEnumerable<LinkToSave> links, string separator);
		void CopyLinksToClipboard(IEnumerable<LinkToSave> links, string separator);
	}
}
