/*
 * Resolves a field name either to DevExpress XPO member metadata within a given class info or to
 * the schema's FieldInfo.
 */
using DevExpress.Xpo.Metadata;
using ValnoRo.Database.Schema;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraDataSourceDescriptorBase {

      XPMemberInfo GetMemberInfo(string fieldName, XPClassInfo sourceClassInfo);
      FieldInfo GetFieldInfo(string fieldName);
   }
}
