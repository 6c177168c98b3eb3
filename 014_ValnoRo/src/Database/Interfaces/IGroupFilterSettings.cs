/*
 * Repeats the five flags of IGroupSettings and adds group filter plugins and filter building.
 * Filters come as XPO criteria or SQL strings, each with a parameterless overload beside one
 * taking forceGetFilter. SetGroupFilterPlugin selects a plugin by name with a UnitOfWork.
 */
using System.Collections.Generic;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using ValnoRo.Database.Classes;


namespace ValnoRo.Database.Interfaces {
	public interface IGroupFilterSettings {
		bool GroupAddressesEnabled { get; }
		int UserGroupCount { get; }
		bool ForeignGroupAddressesReadOnly { get; }
		bool ShowForeignGroupContacts { get; }
		bool PrivateAddressesEnabled { get; }

        IEnumerable<IGroupFilterPlugin> GroupFilterPlugins { get; }

        IGroupFilterPlugin ActiveGroupFilterPlugin { get; }
        bool GroupFilterPluginActive { get; }
        void SetGroupFilterPlugin(string pluginName, UnitOfWork uow);

		CriteriaOperator GetXpoGroupFilterCriteria(bool forceGetFilter);
        CriteriaOperator GetXpoGroupFilterCriteria();

        string GetSqlGroupFilter(bool forceGetFilter);
		string GetSqlGroupFilter();
		string GetSqlPrivateFilter();
	}

}
