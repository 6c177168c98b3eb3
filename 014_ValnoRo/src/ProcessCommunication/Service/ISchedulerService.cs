/*
 * Declares the WCF contract through which another process drives the scheduler: navigating to
 * entries, creating appointments and tasks with linked items, and showing, refreshing or shutting
 * down the application. None of the operations is marked one-way, so each call waits for the
 * service to reply.
 */
namespace ValnoRo.ProcessCommunication.Service {
	using System;
	using System.Collections;
	using System.Collections.Generic;

	using System.ServiceModel;
	using ValnoRo.ProcessCommunication;
	using ValnoRo.ProcessCommunication.Interfaces;
	using ValnoRo.Scheduler.Interfaces;
	using ValnoRo.Scheduler.Classes;
	using ValnoRo.ProtocolParser.Classes;
	using System.Drawing.Imaging;

	using ValnoRo.Utilities;


	[ServiceContract]
	public interface ISchedulerService {
		[OperationContract]
		void ShutDown();
		/// <summary>
		/// The id parameter is typed object, so OutlookEntryIdentifier must be listed for the
		/// serializer to accept it as an id value.
		/// </summary>
		[ServiceKnownType(typeof(OutlookEntryIdentifier))]
		[OperationContract]
		void GotoEntry(object id, EntryType type);
		[ServiceKnownType(typeof(OutlookEntryIdentifier))]
		[OperationContract]
		void GotoEntryWithCalenderId(object id, object calendarId, EntryType entryType);
		[ServiceKnownType(typeof(OutlookEntryIdentifier))]
		[OperationContract]
		void SendCreatedContactIdToParents(IEnumerable<GardatraUrlItem> linkedContactItems, IEnumerable<object> parentIds);

		[OperationContract]
		void AddAppointmentWithLinks(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, Int32
									 addMinutes);

		/// <summary>
		/// Unlike AddAppointmentWithLinks, this variant carries a dictionary of object values, and
		/// OutlookEntryIdentifier is listed as a known type for them.
		/// </summary>
		[ServiceKnownType(typeof(OutlookEntryIdentifier))]
		[OperationContract]
		void AddAppointmentWithLinksAndDummy(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems,
											Int32 addMinutes, Dictionary<string, object> initialValues);

		[OperationContract]
		void AddTaskWithLinks(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, Int32
							  addMinutes);

		[ServiceKnownType(typeof(OutlookEntryIdentifier))]
		[OperationContract]
		void AddTaskWithLinksAndDummy(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems, Int32
									  addMinutes, Dictionary<string, object> initialValues);

		[OperationContract]
		void AddAppointmentsForQueriedAddresses();

		/// <summary>
		/// This is the only operation in the contract that returns a value; all the others return
		/// void.
		/// </summary>
		[OperationContract]
		bool IsApplicationActive(SchedulerStartupSettings settings);

		[OperationContract]
		void ShowApplication();

		[OperationContract]
		void RefreshControl();

		[OperationContract]
		void ReloadReminderOption();
	}
}
