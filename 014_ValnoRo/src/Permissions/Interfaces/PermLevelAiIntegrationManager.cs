/*
 * Bit flags combined by OR; both levels together give 3.
 */
using System;
using ValnoRo.Permissions.Interfaces;


namespace ValnoRo.Permissions.Interfaces
{
	[Flags]
	public enum PermLevelAiIntegrationManager
	{
		SystemSettings = 1,
		UseAi = 2
	}
}
