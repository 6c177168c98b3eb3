namespace ValnoRo.UserControlLib.BusinessObjects
{
	/// <summary>
	/// Defines the type of a ChangeEvent
	/// </summary>
	public enum ChangeEventType
	{
		/// <summary>
		/// The object was changed (added to grid)
		/// </summary>
		Add,

		/// <summary>
		/// The object was deleted (removed from grid)
		/// </summary>
		Remove
	}
}
