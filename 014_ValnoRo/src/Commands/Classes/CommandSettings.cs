using System.Collections.Generic;
using ValnoRo.Commands.InputMask.Classes;
using ValnoRo.Utilities;

namespace ValnoRo.Commands.Classes
{
    /// <summary>
    /// command settings
    /// </summary>
    [System.Serializable]
    public class CommandSettings : Serializer<CommandSettings>
    {
        /// <summary>
        /// command caption
        /// </summary>
        public string CommandCaption { get; set; }

        /// <summary>
        /// command key
        /// </summary>
        public string CommandKey { get; set; }

        /// <summary>
        /// command description
        /// </summary>
        public string CommandDescription { get; set; }

        /// <summary>
        /// the list of command settings
        /// </summary>
        public List<GardatraCommandSetting> Settings { get; set; }
    }
}
