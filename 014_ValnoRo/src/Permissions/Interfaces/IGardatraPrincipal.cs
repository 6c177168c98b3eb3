/*
 * The base identity shared by users and groups: a Guid plus long and short names.
 */
using System;

namespace ValnoRo.Permissions.Interfaces
{
	public interface IGardatraPrincipal
	{
		Guid ID { get; }

		string LongName { get; } // properties

		string ShortName { get; }
	}
}
