/*
 * Bit flags combined by OR; all three levels together sum to 7.
 */
using System;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Permissions.Interfaces
{
	[Flags]
	public enum PermLevelFormatManager
	{
		SystemFormats = 1,
		GroupFormats = 2,
		Administrator = 4
	}
}
