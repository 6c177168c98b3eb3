namespace ValnoRo.Scheduler
{
	using System;
	using ValnoRo.Scheduler.Classes;
	
	/// <summary>
	/// Describes one calendar section together with the current user's write access to it.
	/// </summary>
	public interface ISectionInfo
	{
		/// <summary>
		/// LongName of Calendar
		/// </summary>
		string SectionLongName { get; set; }


		/// <summary>
		/// ShortName of Calendar
		/// </summary>
		string SectionShortName { get; set; }


		/// <summary>
		/// Path of Calendar
		/// </summary>
		string Sectionpath { get; set; }


		/// <summary>
		/// Type of Calendar
		/// </summary>
		SectionTypes Sectiontype { get; set; }


		/// <summary>
		/// True if write permission of Calendar exists, otherwise false
		/// </summary>
		bool WritePermission { get; set; }
	}
}
