using System;

namespace ValnoRo.Teams.Classes
{
	/// <summary>
	/// Flags enum. Values are powers of two, so scopes can be combined, for example Teams | Smtp =
	/// 6.
	/// </summary>
	[Flags]
    public enum TokenScope
	{
		/// <summary>
		///     Serives covered at the moment:
		///     -Entra Directory
		/// </summary>
		All = 1,

		/// <summary>
		///     Services covered at the moment:
		///     -Teams
		///     -OneDrive
		///     -Sharepoint
		/// </summary>
		Teams = 2,

		/// <summary>
		///     Services covered at the moment:
		///     -SMTP
		/// </summary>
		Smtp = 4
	}
}
