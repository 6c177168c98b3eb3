/*
 * Bit flags combined by OR; all three levels together sum to 7.
 */
using System;
using ValnoRo.Permissions.Interfaces;


namespace ValnoRo.Permissions.Interfaces
{
	[Flags]
	public enum PermLevelCampaignManager
	{
		Planning = 1,
		Analyze = 2,
		ManageActivities = 4
	}
}
