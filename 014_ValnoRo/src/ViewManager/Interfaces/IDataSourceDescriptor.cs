/*
 * Describes a data source: its type, options, names, table and current sort. It also gives
 * per-field metadata such as data type, display and logical names, format strings, sortability and
 * special column kinds. StateBeforeChange, ApplyState and SaveCurrentState form a string snapshot
 * of the descriptor's state. GetValueByPropertyType and SetValueByPropertyType give untyped access
 * keyed by DescriptorPropertyType.
 */
using System.Collections.Generic;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IDataSourceDescriptor {

      DataSourceType Type { get; }
      DataSourceOptions Options { get; }
      string LogicalNameForComponent { get; set; }
      string LogicalNameForController { get; set; }
      string Description { get; set; }
      string TableName { get; }

      string StateBeforeChange { get; }

      string CurrentSortField { get; set; }
      bool CurrentSortDescending { get; set; }

      IEnumerable<string> GetAllFields();
      IEnumerable<string> GetDefaultFields();
      IEnumerable<string> GetSortingFields();
      /// <summary>
      /// Returns one field name for the given .NET type.
      /// </summary>
      string GetDefaultField(System.Type dataType);

      System.Type GetFieldDataType(string fieldName);
      string GetFieldDisplayName(string fieldName);
      /// <summary>
      /// This is the reverse lookup of GetFieldDisplayName: it takes a display name and returns a
      /// logical field name.
      /// </summary>
      string GetFieldLogicalName(string fieldDisplayName);
      string GetFieldFormatString(string fieldName);
      string GetFieldFormatType(string fieldName);

      /// <summary>
      /// quickSortSearchModeActive defaults to false when omitted.
      /// </summary>
      bool IsSortingAllowed(string fieldName, bool quickSortSearchModeActive = false);
      bool IsSymbolColumn(string fieldName);
      bool IsSvgSymbolColumn(string fieldName);
      bool IsInternetColumn(string fieldName);

      /// <summary>
      /// Takes a state string of the kind exposed by StateBeforeChange.
      /// </summary>
      void ApplyState(string configBeforeChange);

      void SaveCurrentState();

      object GetValueByPropertyType(DescriptorPropertyType propertyType);
      void SetValueByPropertyType(DescriptorPropertyType propertyType, object value);
      bool IsSystemSymbolColumn(string fieldName);
   }
}
