using System;
using ValnoRo.Database.Data;
using ValnoRo.Database.BusinessObjects.Schema;
using System.Collections.Generic;
using ValnoRo.ProtocolParser.Classes;

namespace ValnoRo.Messaging.Interfaces
{
    /// <summary>
    /// The bridge from messaging to the host: record selection, link tables and appointments.
    /// </summary>
    public interface IMessagingControllerBridge
    {
        #region Gardatra Messaging Extension

      //Copy Messaging to Appointment
      void CreateAppointment(string subject, string body);

      //Copy Messaging to Task
      void CreateTask(string subject, string body);

      /// <summary>
      /// Returns the currently selected record.
      /// </summary>
      /// <param name="tableName"></param>
      /// <param name="scope"></param>
      /// <returns></returns>
      DataRecordInfo GetSelectedRecord(string tableName, DisplayFormatScope scope = DisplayFormatScope.MessagingSystem);

      /// <summary>
      ///Liste aller für Messaging verfüpgbaren LinkTables(Adress, Contact, Campaign, Opportunity)
      /// </summary>
      /// <returns></returns>
      List<GardatraLinkTable> GetLinkTables();

      /// <summary>
      /// Check this before calling CreateAppointment or CreateTask.
      /// </summary>
      bool CanCreateAppointmentOrTask { get;}
        #endregion

      /// <summary>
      /// The module manager is untyped and is passed through as is.
      /// </summary>
      void SetExternalModuleManager(object moduleManager);

      /// <summary>
      /// Erstellt einen neuen Termin vom Messaging aus mit gewünschten Initialwerten
      /// </summary>
      /// <param name="subject"></param>
      /// <param name="notes"></param>
      /// <param name="linkedItems"></param>
      void AddAppointmentWithLinks(string subject, string notes,  IEnumerable<GardatraUrlItem> linkedItems);

      /// <summary>
      /// Programmgesteuertes erstellen eines einzelnen Tasks über das MessagingInterface (pro Link)
      /// UsedIn: AddTaskWithLinks
      /// </summary>
      /// <param name="subject"></param>
      /// <param name="notes"></param>
      /// <param name="linkedItems"></param>
      void AddTaskWithLinks(string subject, string notes, IEnumerable<GardatraUrlItem> linkedItems);

      /// <summary>
      /// Checks whether the display format contains PBD fields in every scope.
      /// </summary>
      string DisplayFormatContainsPbdFieldsInAllScopes(string dataRecordInfo);
      /// <summary>
      /// The hwnd is the parent window for any UI that is shown.
      /// </summary>
      bool HandleExportedPbds(Dictionary<string, List<string>> exportedIds, IntPtr hwnd);
  }
}
