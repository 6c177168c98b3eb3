using ValnoRo.Database.Data;

namespace ValnoRo.RuntimeFilter {
	/// <summary>
	/// Determines the scope of the runtime filter.
	/// </summary>
	public enum RuntimeFilterScope {
		/// <summary>
		/// Only on main addresses.
		/// </summary>
		PotentialOnMainAddresses = 1,
		/// <summary>
		/// On all addresses.
		/// </summary>
		PotentialOnAllAddresses = 2
	}

	/// <summary>
	/// Determines the scope of how SQL code is being translated for the TranslateSQL() method.
	/// </summary>
	public enum TranslateSQLScope : int {
		/// <summary>
		/// Translate SQL for the current user (placeholders are replaced by current user's data).
		/// </summary>
		CurrentUser = 0,
		/// <summary>
		/// Translate SQL for all users who inherit the SQL code.
		/// </summary>
		AllUsers = 1
	}
}
