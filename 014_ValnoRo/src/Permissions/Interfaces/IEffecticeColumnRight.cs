/*
 * Pairs a column id and a table name with the resulting column right as an int.
 */
using DevExpress.Data.Filtering;

namespace ValnoRo.Permissions.Interfaces
{
	public interface IEffecticeColumnRight
	{
		int ColumnID { get; }

		string TableLogicalName { get; }

		int EffectiveColumnRight { get; }
	}
}
