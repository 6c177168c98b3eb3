/*
 * Pairs a table name with its resulting right as an int and a filter criteria string.
 */
using DevExpress.Data.Filtering;


namespace ValnoRo.Permissions.Interfaces
{
	public interface IEffectiveTableRight
	{
		string TableLogicalName { get; }

		int EffectiveTableRight { get; }

		string EffectiveFilterCriteria { get; }
	}
}
