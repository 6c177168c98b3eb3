// Stand-in for the maker's library (Renbetec.GardatraBase.Functions.Access.Ado): one CRM field:
// logical (column) name, user-level name, .NET type, default value, virtual or not.
namespace Renbetec.GardatraBase.Functions.Access.Ado
{
    using System;

    public class FieldInfo
    {
        internal FieldInfo(string logicalName, string userLevelName, string defaultValue, bool isVirtualField)
        {
            LogicalName = logicalName;
            UserLevelName = userLevelName;
            DefaultValue = defaultValue;
            IsVirtualField = isVirtualField;
        }

        public string LogicalName { get; }

        public string UserLevelName { get; }

        public string DefaultValue { get; }

        /// <summary>A field computed by the CRM, with no column of its own.</summary>
        public bool IsVirtualField { get; }

        /// <summary>The column's .NET type; null for a virtual field.</summary>
        public Type FieldType { get; internal set; }
    }
}
