/*
 * Declares a data component bound to a single field, holding the field's value as an untyped
 * object and checking whether a field is supported.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraViewDataFieldComponent: IGardatraViewDataComponent, IGardatraViewComponent {

      string FieldName { get; set; }
      object DataValue { get; set; }

      bool SupportsDataSourceField(string fieldName);
   }
}
