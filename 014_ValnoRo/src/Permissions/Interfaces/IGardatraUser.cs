/*
 * A principal that lists its groups and, separately, its AdminGroups.
 */
using System.Collections.Generic;

namespace ValnoRo.Permissions.Interfaces
{
	public interface IGardatraUser : IGardatraPrincipal
	{
		IList<IGardatraGroup> Groups { get; }

		IList<IGardatraGroup> AdminGroups { get; }
	}
}
