namespace ValnoRo.Scheduler.Interfaces
{
	/// <summary>
	/// Represents an entry attachment, so called TVImages inside GardatraTM.
	/// </summary>
	public interface ISchedulerEntryAttachment
	{
		/// <summary>
		/// The image being stored
		/// </summary>
		byte[] Stream { get; set; }
		/// <summary>
		/// Name and Extension are stored apart; a full file name is built by joining them.
		/// </summary>
		string Name { get; set; }
		string Extension { get; set; }
		bool Hidden { get; set; }
	}
}
