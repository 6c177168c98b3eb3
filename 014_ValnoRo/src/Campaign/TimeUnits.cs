namespace ValnoRo.Campaign
{
	/// <summary>
	/// Enumeration indicating time units for waiting times or delay
	/// </summary>
	public enum TimeUnits {
		/// <summary> Execute immediately </summary>
		Immediately,
	  /// <summary> Execute after XX seconds </summary>
	  Seconds,
	  /// <summary> Execute after XX hours </summary>
	  Hours,
	  /// <summary> Execute after XX calender days </summary>
	  Days,
	  /// <summary> Execute after XX bussiness days </summary>
	  Workdays,
	  /// <summary> Execute after XX weeks </summary>
	  Weeks,
	  /// <summary> Execute after a fixed date/time </summary>
	  FixDate
    }
}
