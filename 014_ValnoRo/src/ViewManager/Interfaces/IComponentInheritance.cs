/*
 * Links components into a chain of inheritance parents so that property values can be looked up by
 * type, with a switch to deactivate the chain.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IComponentInheritance {

      IComponentInheritance InheritanceParent { get; set; }
      bool InheritanceDeactivated { get; set; }

      object GetInheritedValue(ComponentPropertyType type);
   }
}
