namespace ValnoRo.Campaign
{
    /// <summary>
    /// Enumeration indicating the reaction type
    /// </summary>
	public enum ReactionType
	{
	  /// <summary>
	  /// Reaction is shown on the standard dialog
	  /// </summary>
	  Default,
	  /// <summary>
	  /// Reaction is activated automatically without manual dialog
	  /// </summary>
	  AutoReaction,
	  /// <summary>
	  /// Reaction is activated automatically with condition. Conditions are specifict for each reaction.
	  /// </summary>
	  AutoReactionWithCondition
    }
}
