namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für UserControlSpellChecker
    /// </summary>
    public interface IUserControlSpellChecker : IUserControlBase
    {
        /// <summary>
        /// Gibt an ob Rechtschreibprüfung erfolgen soll.
        /// </summary>
        bool SpellCheckerEnabled { get; set; }
    }
}
