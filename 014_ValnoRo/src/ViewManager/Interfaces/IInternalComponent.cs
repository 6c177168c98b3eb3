/*
 * Reports, read-only, whether a component supports the common properties.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IInternalComponent {

      bool SupportsCommonProperties { get; }
   }
}
