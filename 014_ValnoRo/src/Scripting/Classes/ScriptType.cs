/*
 * Bit flags that select what to script; for example Table | Data gives 17.
 */
using System;
namespace ValnoRo.Scripting.Classes
{
	[Flags]
	public enum ScriptType
	{
		Table = 1,
		Index = 2,
		Trigger = 4,
		ForeignKeys = 8,
		Data = 16,
		Drop = 32
	}
}
