/*
 * Kinds of action recorded for undo and redo, covering property changes, component add, remove,
 * move and resize, row and column counts, spacing, data source descriptors and child components.
 * Each value except None has a Description attribute whose text is a resource-style key rather
 * than readable text.
 */
using System.ComponentModel;

namespace ValnoRo.ViewManager
{
    public enum UndoRedoActionType
    {
        /// <summary>
        /// None has no Description attribute, unlike every other value.
        /// </summary>
        None,
        [Description("UndoRedoDescriptionPropertyAction")]
        PropertyChanged,
        [Description("UndoRedoDescriptionComponentAddAction")]
        ComponentAdded,
        [Description("UndoRedoDescriptionComponentRemoveAction")]
        ComponentRemoved,
        [Description("UndoRedoDescriptionComponentMoveAction")]
        ComponentMoved,
        [Description("UndoRedoDescriptionComponentResizeAction")]
        ComponentResized,
        /// <summary>
        /// ComponentConfigChanged carries the AdvancedSettings description key, while the next
        /// value carries the DefaultSettings one.
        /// </summary>
        [Description("UndoRedoDescriptionComponentAdvancedSettingsChangedAction")]
        ComponentConfigChanged,
        [Description("UndoRedoDescriptionComponentDefaultSettingsChangedAction")]
        ComponentDefaultSettingsChangedAction,
        [Description("UndoRedoDescriptionRowCount")]
        RowCountChanged,
        [Description("UndoRedoDescriptionColumnCount")]
        ColumnCountChanged,
        [Description("UndoRedoDescriptionDocumentSpacing")]
        DocumentSpacingChanged,
        [Description("UndoRedoDataSourceDescriptor")]
        DescriptorSettingsChangedAction,
        [Description("UndoRedoDataSourceDescriptorsAndViewComponents")]
        DescriptorsAndComponents,
        [Description("UndoRedoRssFeedDescriptor")]
        RssFeedDescriptorChanged,
        [Description("UndoRedoLinksDescriptor")]
        LinksDescriptorChanged,
        [Description("UndoRedoDescriptionChildComponentAddAction")]
        ChildComponentAdded,
        [Description("UndoRedoDescriptionChildComponentDeleteAction")]
        ChildComponentDeleted,
        [Description("UndoRedoDescriptionDataSourceCreated")]
        DataSourceCreated
    }
}
