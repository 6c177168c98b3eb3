/*
 * Bit flags from 1 to 64; all seven together sum to 127.
 */
using System;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Permissions.Interfaces
{
	[Flags]
	public enum PermLevelDatabaseManager
	{
		Manager = 1,
		Security = 2,
		Reorganize = 4,
		ConfigERP = 8,
        ManageContacts = 16,
        ManageAddresses = 32,
        FieldHelpAdmin = 64
	}
}
