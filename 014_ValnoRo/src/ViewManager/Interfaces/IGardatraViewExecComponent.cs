/*
 * Declares a data component that describes a function to run, with its type, name and parameter
 * string all read-only.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraViewExecComponent: IGardatraViewDataComponent, IGardatraViewComponent {

      GardatraViewExecFunctionType FunctionType { get; }
      string FunctionName { get; }
      string FunctionParameter { get; }
   }
}
