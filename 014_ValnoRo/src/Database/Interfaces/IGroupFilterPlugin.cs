/*
 * A plugin contract that produces the address group filter both as SQL text built with a field
 * prefix and as XPO criteria.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;


namespace ValnoRo.Database.Interfaces {
	public interface IGroupFilterPlugin {
		string Caption { get; }
		string Name { get; }
		string GetSqlAddressGroupFilter(string addressFieldPrefix);
        CriteriaOperator GetXpoAddressGroupFilter();
        void Init(string userShortName, string[] userGroups, string connectionString);
	}
}
