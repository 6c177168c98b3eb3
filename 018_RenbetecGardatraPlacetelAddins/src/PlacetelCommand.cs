/*
 * Adapts a plain Action to the host's IExternalCommand: Execute invokes the delegate given to the
 * constructor. Icons and style are fixed, and Enabled and Visible change only when set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using ValnoRo.Commands.Classes;
using ValnoRo.Commands.Extern.Interfaces;

namespace Renbetec.GardatraPlacetel.Addins
{
    /// <summary>A ribbon command of the add-in: a caption and the view command it runs.</summary>
    public class PlacetelCommand : IExternalCommand
    {
        private readonly Action _execute;

        public PlacetelCommand(string caption, string tooltip, Action execute)
        {
            Caption = caption;
            Tooltip = tooltip;
            // Example: caption "Anrufen" gives "Placetel.Anrufen", so two commands with the same
            // caption get the same name.
            CommandName = "Placetel." + caption;
            _execute = execute;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool Enabled { get; set; } = true;

        public string CommandName { get; set; }

        public bool Visible { get; set; } = true;

        public string HelpId { get; set; }

        public Image LargeIcon => null;

        public Image SmallIcon => null;

        public string Tooltip { get; }

        public string Caption { get; }

        public byte[] SvgIcon => null;

        public RibbonCommandStyle Style => RibbonCommandStyle.Large;

        public void Execute() => _execute();

        /// <summary>
        /// Empty, so host state changes leave Enabled and Visible as they are.
        /// </summary>
        public void StateChanged(CommandStates states, TaskScheduler context)
        {
        }
    }
}
