/*
 * Declares a data component bound to two fields, one per axis; SupportsDataSourceField checks a
 * field for the X or Y axis, chosen by the axisY flag.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraViewDataAxisFieldComponent: IGardatraViewDataComponent, IGardatraViewComponent {

      string FieldNameAxisX { get; set; }
      string FieldNameAxisY { get; set; }

      bool SupportsDataSourceField(string fieldName, bool axisY);
   }
}
