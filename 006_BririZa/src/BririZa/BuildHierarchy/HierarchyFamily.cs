using System.Collections.Generic;
using System.Linq;
using APDatabase2.ViewModels;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;

namespace BririZa.BuildHierarchy
{
    /// <summary>
    /// Joins addresses into a hierarchy family by the family configuration of the hierarchy settings: the main
    /// address has MAINSUBMARK "H" and its own ID in MAINID, a sub address "N" and the main's ID.
    /// </summary>
    public class HierarchyFamily
    {
        private readonly UnitOfWork _unitOfWork = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;

        /// <summary>
        /// The configuration for the address fields and sub-tables of the schema: a hierarchy field is copied to a
        /// new main address, other fields and the sub-tables are left, unless the configuration string (without one,
        /// the stored configuration) says otherwise.
        /// </summary>
        public HierarchyFamily(string configString = null)
        {
            var settings = new HierarchyViewModel();
            settings.LoadSettings();
            HierarchyFields = settings.HierarchyFields.Select(f => f.LogicalName).ToList();
            Config.FieldList.AddRange(settings.HierarchyFields.Select(f => new BuildHierarchyItem { Type = ItemType.HierarchyField, Name = f.LogicalName, DisplayName = f.DisplayName, Action = ActionType.Copy })
                .Concat(settings.AvaliableFields.Select(f => new BuildHierarchyItem { Type = ItemType.Field, Name = f.LogicalName, DisplayName = f.DisplayName })));
            var schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            Config.SubTableList.AddRange((schema.GetChildTables(schema.GetTableByName("ADDRESSES")) ?? Enumerable.Empty<TableInfo>())
                .Select(t => new BuildHierarchyItem { Type = ItemType.SubTable, Name = t.LogicalName, DisplayName = t.DisplayName }));
            configString = configString ?? settings.ConfigString;
            if (!string.IsNullOrEmpty(configString))
            {
                Config.Init(BuildHierarchyConfig.LoadFromString(configString));
            }
        }

        public BuildHierarchyConfig Config { get; } = new BuildHierarchyConfig();

        /// <summary>
        /// The fields a family shares.
        /// </summary>
        public List<string> HierarchyFields { get; }

        public Address GetAddress(object id) => id == null ? null : _unitOfWork.GetObjectByKey<Address>(id);

        /// <summary>
        /// A new main address for the address: its fields copied or moved and its sub-records moved or copied as
        /// configured; the address and the others become its sub addresses.
        /// </summary>
        public Address CreateMain(Address source, IEnumerable<Address> others)
        {
            var main = new Address(_unitOfWork);
            foreach (var item in Config.FieldList.Where(i => i.Action != ActionType.Ignore))
            {
                main.SetMemberValue(item.Name, source.GetMemberValue(item.Name));
                if (item.Action == ActionType.Move)
                {
                    source.SetMemberValue(item.Name, null);
                }
            }
            // It is written as a single address first; its own ID, known then, makes it the main address.
            main.SetMemberValue("MAINSUBMARK", "H");
            main.SetMemberValue("MAINID", 0);
            _unitOfWork.CommitChanges();
            main.SetMemberValue("MAINID", main.ID);
            foreach (var address in new[] { source }.Concat(others))
            {
                MakeSub(address, main);
            }
            _unitOfWork.CommitChanges();

            var schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            foreach (var item in Config.SubTableList.Where(i => i.Action != ActionType.Ignore))
            {
                TableInfo table = schema.GetTableByName(item.Name);
                FieldInfo parent = table?.FieldCollection.FirstOrDefault(f => f.Type == FieldType.ParentId);
                if (parent == null)
                {
                    continue;
                }
                var names = new[] { "@main", "@source" };
                var values = new object[] { main.ID, source.ID };
                if (item.Action == ActionType.Move)
                {
                    _unitOfWork.ExecuteNonQuery("UPDATE [" + table.LogicalName + "] SET [" + parent.LogicalName + "] = @main WHERE [" + parent.LogicalName + "] = @source", names, values);
                }
                else
                {
                    var columns = table.FieldCollection.Where(f => f.Type != FieldType.Id && f != parent && !f.Membership.HasFlag(FieldMemberShip.VirtualField)).Select(f => "[" + f.LogicalName + "]").ToList();
                    _unitOfWork.ExecuteNonQuery("INSERT INTO [" + table.LogicalName + "] ([" + parent.LogicalName + "], " + string.Join(", ", columns) + ") SELECT @main, " + string.Join(", ", columns)
                        + " FROM [" + table.LogicalName + "] WHERE [" + parent.LogicalName + "] = @source", names, values);
                }
            }
            return main;
        }

        public void MakeSub(Address address, Address main)
        {
            address.SetMemberValue("MAINSUBMARK", "N");
            address.SetMemberValue("MAINID", main.ID);
        }

        /// <summary>
        /// A main address whose family fields hold the address's values; null when there is none.
        /// </summary>
        public Address FindMain(Address address)
        {
            var criteria = CriteriaOperator.And(new[] { new BinaryOperator("MAINSUBMARK", "H"), new BinaryOperator("MAINID", 0, BinaryOperatorType.NotEqual) }
                .Concat(HierarchyFields.Select(f => (CriteriaOperator)new BinaryOperator(f, address.GetMemberValue(f)))));
            return new XPCollection<Address>(_unitOfWork, criteria).FirstOrDefault(a => a.ID != address.ID);
        }

        public void Save() => _unitOfWork.CommitChanges();
    }
}
