namespace ValnoRo.Campaign {

	/// <summary>
	/// Flags to indicate priority
	/// </summary>
	public enum CampaignPriority {

		/// <summary>
		/// The comment on each value says which campaigns it waits for; the numbers do not sort by
		/// urgency, because Normal is 0 and VeryLow is 1.
		/// </summary>
		Normal = 0, //= simple delay				
		VeryLow = 1, //= ignore until others with higher priority are ready
		Low = 2, //= ignore until others with higher priority are ready
		High = 3, //= ignore until "normal" campaigns with higher priority are ready
		VeryHigh = 4 //= ignore until third lower campaigns with higher priority are ready
	}
}
