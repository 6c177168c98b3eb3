/*
 * Declares the kinds of edit event raised while view components are selected, moved, resized,
 * added or removed, and while masks, edit mode or undo state change, plus delegates for edit
 * events and descriptor changes.
 */
using System;

namespace ValnoRo.ViewManager.Events
{
    public enum GardatraEditEventType
    {
        /// <summary>
        /// Explicitly 0; later values count on from 1 in declaration order.
        /// </summary>
        NoAction = 0,
        ComponentSelected,
        ComponentMoving,
        ComponentMoved,
        ComponentResized,
        ComponentAdded,
        ComponentRemoved,
        ComponentClosed,
        ComponentMovedToUserStock,
        AdvancedComponentPropertiesChanged,
        AddUndoRedoAction,
        EditModeCompleted,
        ComponentActivated,
        MaskModified,
        MaskModifiedByUser,
        MaskCancelChanges,
        EditMaskProperties,
        EditUserProperties,
        EditUserPropertiesComponentSelected,
        SaveCurrentComponentState,
        RestoreCurrentComponentState,
        EditModeChanged,
        StartComponentPropertiesEdit,
        EndComponentPropertiesEdit,
        CreateNewView,
        AddElement,
        ReloadModifiedView
    }

    public delegate void GardatraEditEventHandler(Object sender, GardatraEditEventArgs e);

    public delegate void DataSourceDescriptorChangedHandler(Object sender, DataSourceDescriptorEventArgs e);
}
