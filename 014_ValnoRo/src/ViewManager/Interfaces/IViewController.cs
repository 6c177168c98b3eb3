/*
 * Controls one open mask view: its name, creator, edit and read-only modes, and its modified,
 * saved and draft state. It also drives the lifecycle of creating, opening, saving and closing the
 * view. The controller serializes data sources and components into XML and resolves navigation
 * targets and data source descriptors. During drag and drop it places components through sizing,
 * fit and target-area checks, highlighting, feedback and cursors. Edits are reported through
 * GardatraEditEvent.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.UserManagement;
using System.Xml;
using System.Drawing;
using ValnoRo.ViewManager.Events;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IViewController {

      event GardatraEditEventHandler GardatraEditEvent;
      GardatraMaskType MaskType { get; }
      string MaskName { get; set; }
      string MaskCreatedBy { get; set; }
      bool EditMode { get; set; }
      bool ReadOnlyMode { get; set; }
      bool Initializing { get; }
      /// <summary>
      /// Initializing is read-only; this method is the only setter the interface offers for that
      /// flag.
      /// </summary>
      bool SetInitializing(bool newValue);

      bool IsModified { get; }
      bool IsOpen { get; } 

      /// <summary>
      /// IsModified follows the same pattern as Initializing: it is read-only and changes go
      /// through SetModified.
      /// </summary>
      bool SetModified(bool isModified);
      bool MaskSaved { get; set; }
      bool DraftVersion { get; set; }
      IComponentMarker GetBaseProperties();
      
      bool CreateView();
      bool CreateView(IViewProperties properties);

      string GetDefaultComponentSetting(ViewComponentType viewComponentType, GardatraMaskType gardatraMaskType);
      bool DefaultComponentSettingSupported(ViewComponentType viewComponentType, GardatraMaskType gardatraMaskType);
      /// <summary>
      /// draftMode defaults to false when omitted.
      /// </summary>
      bool OpenView(string viewName, string maskCreatedBy, bool draftMode = false);
      void CloseView();
      bool SaveView();
      void SetComponentSelected(object component, bool selectedState);
      void SetDragDropController(IGardatraDragDropController dragDropController);

      /// <summary>
      /// SerializeDataSources and SerializeComponents both write into the given view XML node and
      /// report success.
      /// </summary>
      bool SerializeDataSources(XmlNode viewNode);
      bool SerializeComponents(XmlNode viewNode);
      bool IsDataSourceUsed(string dataSourceLogicalName);
      void ShutDown();
      void InitDataSources();
      void RefreshDataSources();
      IGardatraViewComponent FindNavigationTargetComponent(string navigationTargetName);
      bool GotoNavigationTargetComponent(string navigationTargetName);
      IEnumerable<IDataSourceDescriptor> GetAvailableDataSourceDescriptors();
      IDataSourceDescriptor GetDataSourceDescriptor(string dataSourceLogicalName);
      void SetControllerViewProperties(IViewProperties controllerViewProperties, IViewProperties properties, bool isModified);
      /// <summary>
      /// CalculateComponentSize, CheckIfComponentFits, InsideTargetArea and HiliteTarget all work
      /// with an IComponentPosition; HiliteTarget also receives the fit result as componentFits.
      /// </summary>
      IComponentPosition CalculateComponentSize(ViewComponentType componentType);
      bool CheckIfComponentFits(IComponentPosition componentPosition, ViewComponentType componentType);
      bool InsideTargetArea(IComponentPosition componentPosition);
      void HiliteTarget(IComponentPosition componentPosition, bool turnOn, bool componentFits);
      void DragDropGiveFeedback(ViewComponentType componentType, IComponentPosition pos, GiveFeedbackEventArgs e);
      /// <summary>
      /// Takes the cursor size; DestroyDragDropCursors is its counterpart.
      /// </summary>
      void CreateDragDropCursors(Size size);
      void DestroyDragDropCursors();
      /// <summary>
      /// afterState selects the state before or after a change, and undo/redo data is passed in and
      /// returned as untyped objects.
      /// </summary>
      object CreateUndoRedoForDataSources(bool afterState, object undoRedoObject);
      void HandleSelection(object selectedObject);
      bool ValidateNameUnique(string maskNameDuplicate);
      string EditGardatraDataSourceFilter(IDataSourceDescriptor dataSourceDescriptor);
      void RenameOpenedMask(string maskName, string maskCreatedBy);
      void ReloadViewWithMaskName(string maskName, string maskCreatedBy);
      void InsertComponentOnEmptySpot(IViewStockItem stockItem);

      void SetPublicMaskProperty(bool isPublic);
   }
}
