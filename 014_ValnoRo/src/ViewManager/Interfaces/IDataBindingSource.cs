/*
 * Declares what a bound data source offers its components: a descriptor, field visibility per
 * component type, field access rights, the key field name, and images for data items.
 */
using System.Drawing;
using System.Windows.Forms;
using ValnoRo.Permissions;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IDataBindingSource {

      IDataSourceDescriptor Descriptor { get; }

      bool IsFieldVisible(string fieldName, ViewComponentType componentType);

      ColumnRight GetFieldRight(string columnFieldName);
      string GetKeyFieldname();

      ImageList GetImageList();
      Image GetImage(object dataItem, string iconField);
   }
}
