/*
 * Maps one row of the NOTIFICATION_EVENTSTATE table through XPO, holding an event's identifier,
 * the time it should next run, its execution state and its type. OptimisticLocking makes XPO keep
 * a lock column, so saving over a row that another session changed since it was loaded fails
 * instead of overwriting that change.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.NotificationService
{
	[Persistent("NOTIFICATION_EVENTSTATE"), OptimisticLocking]
	[GardatraDatabase(GardatraDatabaseType.Addresses)]
	public class EventState : XPLiteObject
	{
		#region Member
		Guid fID;
		String fEventID;
		DateTime fNextExecution;
		ExecutionState fExecutionState;
		EventType fEventType;
		#endregion

		#region Properties
		/// <summary>
		/// Key(true) lets XPO generate the Guid when a new object is saved.
		/// </summary>
		[Key(true)]
		public Guid ID
		{
			get { return fID; }
			set { SetPropertyValue("ID", ref fID, value); }
		}

		[Size(50)]
		public string EventID
		{
			get { return fEventID; }
			set { SetPropertyValue("EventID", ref fEventID, value); }
		}

		public DateTime NextExecution
		{
			get { return fNextExecution; }
			set { SetPropertyValue("NextExecution", ref fNextExecution, value); }
		}

		public ExecutionState ExecutionState
		{
			get { return fExecutionState; }
			set { SetPropertyValue("ExecutionState", ref fExecutionState, value); }
		}

		public EventType EventType
		{
			get { return fEventType; }
			set { SetPropertyValue("EventType", ref fEventType, value); }
		}
		#endregion

		#region Constructors
		public EventState(Session session) : base(session) { }
		public EventState( ) : base(DevExpress.Xpo.Session.DefaultSession) { }
		#endregion
		
		public override void AfterConstruction()
		{
			base.AfterConstruction();
		}

	}

}
