/*
 * A principal that also lists its member users.
 */
using System.Collections.Generic;

namespace ValnoRo.Permissions.Interfaces
{
	public interface IGardatraGroup : IGardatraPrincipal
	{
		IList<IGardatraUser> Users { get; }
	}
}
