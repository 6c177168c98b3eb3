using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Events;
using ValnoRo.Layout.Interfaces;

namespace ValnoRo.GridControls.Interfaces
{
    /// <summary>
    /// Visual side of a grid control: column layout, sort order, grouping, colours and size limits.
    /// </summary>
    public interface IGridLayout
    {
        event SortOrderChangedEventHandler SortOrderChanged;
        event GroupingChangedEventHandler GroupingChanged;
        event LayoutChangedEventHandler LayoutChanged;

        /// <summary>
        /// When true, layout changes raise LayoutChanged so the layout can be saved.
        /// </summary>
        bool TrackLayoutChanges { get; set; }
        bool SortOrderChangedEventsEnabled { get; set; }
        bool GroupingChangedEventsEnabled { get; set; }
        bool DisableColumnContextMenu { get; set; }

        /// <summary>
        /// The min and max width and height pairs bound the size of the grid control.
        /// </summary>
        int MinWidth { get; set; }

        int MaxWidth { get; set; }

        int MinHeight { get; set; }

        int MaxHeight { get; set; }

        GridDisplayMode DisplayMode { get; set; }

        // Normale SchriftartEinträge
        Font CellFont { get; set; }
        // ColumnÜberschrift
        Font HeaderFont { get; set; }
        /// <summary>
        /// Colour that marks rows of an active query.
        /// </summary>
        Color QueryColor { get; set; }
        // Schriftfarbe
        Color CellForeColor { get; set; }
        /// <summary>
        /// Colour of the selection marker; SortColumnColor, EvenColor and OddColor tint the sort
        /// column and alternating rows.
        /// </summary>
        System.Drawing.Color SelectionMarkerColor { get; set; }
        System.Drawing.Color SortColumnColor { get; set; }
        System.Drawing.Color EvenColor { get; set; }
        System.Drawing.Color OddColor { get; set; }

        /// <summary>
        /// Both overloads load a saved layout, from a stream or from a file path.
        /// </summary>
        void SetLayout(MemoryStream stream);
        void SetLayout(string filterXmlFile);
        object GetLayout();
        string GetLayoutAsString();

        // Optional - show interface to configure layout. Not designe for runtime purpose.
        void ShowConfigurationDialog();

        /// <summary>
        /// Brackets a batch of column changes; every BeginColumnUpdate needs a matching
        /// EndColumnUpdate.
        /// </summary>
        void BeginColumnUpdate();
        void EndColumnUpdate();

        // Schaltet die angegebene Column wieder auf sichtbar (setzt VisibleIndex)
        void ShowColumn(GridColumnInfo column);
        // Schaltet die angebene Column auf unsichtbar (setzt VisibleIndex = -1)
        void HideColumn(GridColumnInfo column);

        /// <summary>
        /// Returns the sort order in effect; SetSortOrder applies a new one.
        /// </summary>
        SortingInfo GetSortOrder();
        void SetSortOrder(SortingInfo sortingInfo);

        // Refresh only colum sorting order
        void RefreshSortOrder();

        // get the sorted columns
        IEnumerable<GridColumnInfo> GetVisibleColumns();

        // reloads symbols grid 
        void ReloadSymbolColumns();

        // set the grouping
        void SetGrouping(GroupingInfo groupingInfo);

        // Refreshes the GridStyles for each Column, if settings where changed
        void UpdateStyleConditions();

        // Default implementation is to save it to CoResources.dat which is what viewmanager uses
        // GardatraUI overrides this with call to CoDefLayout.GetLayout(m_viewName) and call to CoDefLayout.ReadLayoutFile(defaultLayout);
        void SetDefaultLayout(string layout, bool apply = true);
        /// <summary>
        /// Applies the layout stored through SetDefaultLayout.
        /// </summary>
        void RestoreDefaultLayout();

        // Replaces the grid's layouts with the specified layouts.
        void RefreshLayouts(IEnumerable<ILayout> layouts);
    }
}
