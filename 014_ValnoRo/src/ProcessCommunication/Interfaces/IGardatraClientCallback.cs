namespace ValnoRo.ProcessCommunication.Interfaces
{
	/// <summary>
	/// Interface which defines callback methods for calls to an IGardatraClient instance
	/// </summary>
	public interface IGardatraClientCallback
	{
		/// <summary>
		/// Called back with the id of a mail once it has been assigned.
		/// </summary>
		void OnMailAssigned(string mailId);
	}
}
