/*
 * Builds the layout commands for a DevExpress GridView. Init creates a GridLayoutCommandBase per
 * layout action, each bound to a private method of this class, stores each in its matching
 * property and then gathers the filled properties into the list that GetLayoutCommands hands out.
 * Init must run first: until it gets a GridView, GetLayoutCommands returns null, and a call with
 * any other object leaves earlier state unchanged.
 */
using ValnoRo.Commands.Interfaces;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Gardatra.CommonUI.Commands
{
    public class GridLayoutContextBase : ILayoutContext
    {
        /// <summary>
        /// Virtual with a private setter: a subclass can replace the value only by overriding the
        /// getter, and the reflection scan in Init then reads the override.
        /// </summary>
        public virtual IGardatraCommand LayoutCollapseAllGroupsCommand
        {
            get;
            private set;
        }

        public virtual IGardatraCommand LayoutEditFilterCommand
        {
            get;
            private set;
        }

        public virtual IGardatraCommand LayoutExpandGroupsCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Init never assigns this or the other toggle-button properties.
        /// </summary>
        public virtual IGardatraCommandToggleButton LayoutFulltextsearchCommand
        {
            get;
            private set;
        }

        public virtual IGardatraCommand LayoutOptimumWidthCommand
        {
            get;
            private set;
        }

        public virtual IGardatraCommand LayoutResetGroupingCommand
        {
            get;
            private set;
        }

        public virtual IGardatraCommandToggleButton LayoutSearchBarOnOffCommand
        {
            get;
            private set;
        }

        public virtual IGardatraCommand LayoutShowColumnChooseCommand
        {
            get;
            private set;
        }

        public virtual IGardatraCommandToggleButton LayoutShowGroupingFieldCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Returned as is by GetLayoutCommands, so callers receive this list object itself rather
        /// than a copy.
        /// </summary>
        List<IGardatraCommand> _commands;

        public IEnumerable<IGardatraCommand> GetLayoutCommands()
        {
            return _commands;
        }

        /// <summary>
        /// The argument is only type-checked; the grid view itself is not kept or passed to the
        /// commands.
        /// </summary>
        public void Init(object gridView)
        {
            if (gridView is GridView)
            {
                // Each command's name matches the property that holds it.
                LayoutCollapseAllGroupsCommand = new GridLayoutCommandBase("LayoutCollapseAllGroupsCommand", CollapseAllGroups);
                LayoutEditFilterCommand = new GridLayoutCommandBase("LayoutEditFilterCommand", EditFilter);
                LayoutExpandGroupsCommand = new GridLayoutCommandBase("LayoutExpandGroupsCommand", ExpandGroups);                
                LayoutOptimumWidthCommand = new GridLayoutCommandBase("LayoutOptimumWidthCommand", SetOptimalWith);
                LayoutResetGroupingCommand = new GridLayoutCommandBase("LayoutResetGroupingCommand", ResetGrouping);
                LayoutShowColumnChooseCommand = new GridLayoutCommandBase("LayoutShowColumnChooseCommand", ShowColumnChooser);

                // A fresh list on each call means a repeated Init yields the new commands once,
                // without duplicates from earlier calls.
                _commands = new List<IGardatraCommand>();
                // Collects every public property that currently holds an IGardatraCommand, through
                // reflection. Properties still null are skipped, so the three toggle-button
                // commands appear only if a subclass fills them.
                _commands.AddRange(from command in GetType().GetProperties().Select(propertyInfo => propertyInfo.GetValue(this, null)).OfType<IGardatraCommand>() where command != null select command);
            }
        }

        void CollapseAllGroups()
        {
            
        }

        void EditFilter()
        {
           
        }

        void ExpandGroups()
        {
            
        }

        void ResetGrouping()
        {
           
        }

        void SetOptimalWith()
        {
            
        }

        void ShowColumnChooser()
        {
          
        }

        void ShowGroupHeader()
        {
            
        }

        void ShowOrHideFulltextSearch()
        {
            
        }
        void ShowOrHideSearchBar()
        {
           
        }
    }
}
