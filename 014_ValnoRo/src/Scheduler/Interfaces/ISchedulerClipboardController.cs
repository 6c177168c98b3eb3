/*
 * Moves scheduler entries through the clipboard under its own ClipboardFormat. Entries are written
 * as a copy or a cut, read back, or pasted as a given entry type into a calendar. Single entries
 * can also be exported as ICS text or sent by mail.
 */
using System;
using ValnoRo.ProtocolParser.Classes;
using ValnoRo.Scheduler.Classes;
using ValnoRo.Scheduler.Interfaces.Provider;
using System.Collections.Generic;
namespace ValnoRo.Scheduler.Interfaces;

public interface ISchedulerClipboardController {
	string ClipboardFormat { get; }
	bool ContainsData { get; }
	void WriteEntriesToClipboard(IEnumerable<ISchedulerEntry> entry, bool isCut);
	string CreateIcsFile(ISchedulerEntry entry);
	bool SendIcsAsMail(ISchedulerEntry entry);
	/// <summary>
	/// Each further overload adds parameters: first an explicit provider, then an end time, then
	/// all-day and keep-source-time flags.
	/// </summary>
	void PasteClipboardEntries(EntryType destinationType, DateTime? newPosition, ICalendar newCalendar, ICalendar ownCalendar);
	void PasteClipboardEntries(EntryType destinationType, DateTime? newPosition, ICalendar newCalendar, ICalendar ownCalendar, ISchedulerProvider schedulerProvider);
	void PasteClipboardEntries(EntryType destinationType, DateTime? newStartPosition, DateTime? newEndTime, ICalendar newCalendar, ICalendar ownCalendar, ISchedulerProvider schedulerProvider);
	void PasteClipboardEntries(EntryType destinationType, DateTime? newStartPosition, DateTime? newEndTime, ICalendar newCalendar, ICalendar ownCalendar, ISchedulerProvider schedulerProvider, Boolean isAllDayEvent, Boolean keepTimeFromSourceEntry);
	IEnumerable<ISchedulerEntry> GetClipboardEntries();
	IEnumerable<ISchedulerEntry> GetClipboardEntries(ISchedulerProvider schedulerProvider);
}
