using System;

namespace ValnoRo.Permissions.Interfaces
{
	/// <summary>
	/// This parsed integer defines the individual permission rights
	/// of one permission.
	/// In .NET Cleate the sum of the single bit values as follows:<br/>
	/// <code> int sum = ((int)PermLevelChangeLog.ViewChangeLog) + ((int)PermLevelChangeLog.EditChangeLog);</code>
	/// 
	/// </summary>
	[Flags]
	public enum PermLevelChangeLog
	{
		/// <summary>
		/// Here EditChangeLog takes the lower bit, unlike the order used by the other level enums.
		/// </summary>
		EditChangeLog = 1,
		ViewChangeLog = 2
	} ;
}
