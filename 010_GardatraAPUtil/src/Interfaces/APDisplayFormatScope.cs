using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    //NOTE Must be identical to Gardatra.Data.Client.Helpers.Enums.ApDisplayFormatScope
    [ComVisible(true)]
	[Guid("9871C416-6CDE-4A9A-A6F9-EB9EB7DB5CE4")]
    public enum APDisplayFormatScope
    {
        /// <summary>
        /// Der Normalfall bei mehrfachem verwenden eines Displayformats ist, wenn es im AP-Projekt verwendet wird.
        /// Dies ist auch der Normalfall, wenn im Gardatra-Systemkern ein Displayformat angefordert wird. Daher sollte der
        ///  Scopewert "Default" am haufigsten aufgerufen werden.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Bereich Gardatra Projekt
        /// </summary>
        ProjectMadator = 1,

        /// <summary>
        /// Bereich Gardatra Messaging
        /// </summary>
        MessagingSystem = 2,

        /// <summary> 
        /// Bereich Gardatra Fremdschlüssel-Felder
        /// </summary>
        ForeignKeyFields = 3,

        /// <summary> 
        /// Bereich Gardatra Kampagnen
        /// </summary>
        Campaings = 4,

        /// <summary>
        /// Bereich Gardatra Sales-Projekt
        /// </summary>
        SalesProjects = 5,

        /// <summary>
        /// Bereich CTI-Telefonsystem
        /// </summary>
        PhoneSystem = 6,

        /// <summary>
        /// Bereich Gardatra.E-Mail
        /// </summary>
        EMail = 7,

        /// <summary>
        /// Bereich Gardatra.ERP Scheduler Felder Notizen
        /// </summary>
        SchedulerNotes = 8,

        /// <summary>
        /// Bereich Gardatra.ERP Scheduler Felder Ort
        /// </summary>
        SchedulerLocation = 9,

        /// <summary>
        /// Bereich Gardatra.ERP Scheduler Felder Subjekt
        /// </summary>
        SchedulerSubject = 10,

        /// <summary>
        /// Bereich Gardatra.ERP Scheduler Felder Mit Person
        /// </summary>
        SchedulerWithPerson = 11,
        //NOTE ScopeAddressProperty# werden in AP nicht verwendet.
        AddressProperties = 12,
        /// <summary>
        /// Bereich Gardatra.ERP Datenansicht
        /// </summary>
        DataView = 13
    };
}
