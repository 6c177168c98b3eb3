/*
 * Flags where Read, Update, Create and Delete sum to 15, and Hidden (0) means none.
 */
using System;


namespace ValnoRo.Permissions
{
	[Flags]
	public enum TableRight
	{
		Hidden = 0,
		Read = 1,
		Update = 2,
		Create = 4,
		Delete = 8
	}
}
