/*
 * Exposes a view's layout commands for binding. The full-text search, search bar and
 * grouping-field commands are toggle buttons with a Checked state, and the other six are plain
 * commands.
 */
namespace ValnoRo.Commands.Interfaces
{
    public interface ILayoutContext
    {
        IGardatraCommand LayoutCollapseAllGroupsCommand { get; }
        IGardatraCommand LayoutEditFilterCommand { get; }
        IGardatraCommand LayoutExpandGroupsCommand { get; }
        IGardatraCommandToggleButton LayoutFulltextsearchCommand { get; }
        IGardatraCommand LayoutOptimumWidthCommand { get; }
        IGardatraCommand LayoutResetGroupingCommand { get; }
        IGardatraCommandToggleButton LayoutSearchBarOnOffCommand { get; }
        IGardatraCommand LayoutShowColumnChooseCommand { get; }
        IGardatraCommandToggleButton LayoutShowGroupingFieldCommand { get; }
    }
}
