/*
 * Permission flags that combine bitwise; only system settings access is defined.
 */
using System;

namespace ValnoRo.Permissions.Interfaces
{
	[Flags]
	public enum PermLevelMSTeamsManager
	{
		SystemSettings = 1
	}
}
