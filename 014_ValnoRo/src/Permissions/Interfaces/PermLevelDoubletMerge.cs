/*
 * Bit flags combined by OR; both levels together give 3.
 */
using System;
using ValnoRo.Permissions.Interfaces;


namespace ValnoRo.Permissions.Interfaces
{
	[Flags]
	public enum PermLevelDoubletMerge
	{
		Edit = 1,
		Administration = 2
	}
}
