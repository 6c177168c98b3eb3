using System.Collections.Generic;
using ValnoRo.Commands.Extern.Interfaces;

namespace ValnoRo.Commands.Extern.Classes
{
    /// <summary>
    /// Diese Klasse repräsentiert eine RibbonGroup. In dieser Klasse wird alles gespeichert, was eine RibbonGroup ausmacht. 
    /// </summary>
    public sealed class RibbonGroup
    {
        /// <summary>
        /// Caption and Commands are never null after construction.
        /// </summary>
        public RibbonGroup()
        {
            Caption = string.Empty;
            this.Commands = new List<IExternalCommand>();
        }

        public RibbonGroup(string caption) : this()
        {
            Caption = caption;
        }
        /// <summary>
        /// The list can be filled but not replaced from outside.
        /// </summary>
        public List<IExternalCommand> Commands { get; private set; }



        /// <summary>
        /// Titel der RibbonGroup
        /// </summary>
        public string Caption { get; set; }
    }
}
