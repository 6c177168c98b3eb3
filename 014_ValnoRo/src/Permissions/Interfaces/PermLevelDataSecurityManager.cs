/*
 * Bit flags from 1 to 16; all five together sum to 31.
 */
using System;
using ValnoRo.Permissions.Interfaces;


namespace ValnoRo.Permissions.Interfaces
{
	[Flags]
	public enum PermLevelDataSecurityManager
	{
		ConfigurePersonalData = 1,
		ManageDataBlockList = 2,
		GeneralPersonalDataFunctions = 4,
		ManageDeletionPlan = 8,
		ManageBlackList = 16
	}
}
