/*
 * Defines the core contract for view components: identity, type, position, parent and inheritance
 * links, and the hosted Windows Forms controls. It also covers creation from XML, serialization
 * into XML and destruction. A string-based state snapshot lets callers apply, save and restore a
 * component's configuration. Font and image controllers are reached through the component.
 */
using System.Windows.Forms;
using System.Xml;

namespace ValnoRo.ViewManager.Interfaces {
   public interface IGardatraViewComponent {

      ViewComponentType ComponentType { get; }
      bool EditMode { get; set; }
      bool IsComponentInactive { get; }
      GardatraMaskType MaskType { get; }
      string Name { get; }
      IComponentPosition Position { get; }
      string LabelText { get; set; }
      IGardatraViewComponent Parent { get; }
      IComponentInheritance InheritanceParent { get; }

      Control InnerControl { get; }
      Control InnerPanel { get; }
      Control LabelControl { get; }
      Control ParentControl { get; }

      void Create();
      /// <summary>
      /// This overload builds the component from a serialized XML node and is the counterpart of
      /// SerializeComponent.
      /// </summary>
      void Create(XmlNode componentNode);
      void DestroyComponent();
      bool SerializeComponent(XmlNode componentsNode);
      void UpdateInheritance(ComponentPropertyType type);

      IGardatraFontController FontController { get; }
      IGardatraImageController ImageController { get; }

      /// <summary>
      /// StateBeforeChange and StateAfterChange are read-only state strings; ApplyState takes such
      /// a string and reports whether it succeeded.
      /// </summary>
      string StateBeforeChange { get; }
      string StateAfterChange { get; }
      bool ApplyState(string configString);
      void SaveCurrentState();
      void RestoreSavedState();

      /// <summary>
      /// Hit test that returns a DragDropPosition for the given coordinates.
      /// </summary>
      DragDropPosition PointInsideComponent(int posX, int posY);
   }
}
