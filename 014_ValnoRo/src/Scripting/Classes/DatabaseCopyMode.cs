/*
 * Bit flags for database copies; they combine, for example Data | Structure gives 3.
 */
using System;
namespace ValnoRo.Scripting.Classes
{
	[Flags]
	public enum DatabaseCopyMode
	{
		Data = 1,
		Structure = 2,
		QueriedAddresses = 4
	}
}
