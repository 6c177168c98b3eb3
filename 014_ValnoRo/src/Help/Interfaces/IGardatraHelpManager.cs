namespace ValnoRo.Help.Interfaces
{
    /// <summary>
    /// Allows to call a topic in the Gardatra help file.
    /// The topic resides in an embeded resources called "CoDict.de"
    /// </summary>
    public interface IGardatraHelpManager
    {
        /// <summary>
        /// Calls help topic searching an embedded detionary of the specific assembly.
        /// </summary>
        void CallHelp(string assemblyName, string topic);
    }
}
