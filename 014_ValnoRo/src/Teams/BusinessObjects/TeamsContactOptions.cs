using System.Diagnostics.CodeAnalysis;

namespace ValnoRo.Teams.BusinessObjects
{
    /// <summary>
    /// Contactmöglichkeiten für die Verwendung im Context Menü der
    /// Teams BusinessApp-Chatnachrichten und Textheader
    /// </summary>
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public class TeamsContactOptions
    {
        /// <summary>
        /// Erstellt eine neue Kontaktmöglichkeit
        /// </summary>
        /// <param name="displayName">Name, der im Teams-Context-Menu angezeigt wird</param>
        /// <param name="action">Definiert die Aktion, die ausgelöst wird, wenn der Eintrag ausgewählt wird</param>
        /// <param name="value">Definiert den Wert, mit dem die Action aufgerufen wird</param>
        public TeamsContactOptions(string displayName, TeamsContactActions action, string value)
        {
            // Every value is fixed here; the properties have no setters.
            DisplayName = displayName;
            ContactAction = action;
            Value = value;
        }

        /// <summary>
        /// Der Anzeigetext im Teams-Control
        /// </summary>
        public string DisplayName { get; }

        /// <summary>
        /// Aktion beim Betätigen des Eintrags
        /// </summary>
        public TeamsContactActions ContactAction { get; }

        /// <summary>
        /// Wert der beim betätigen des Eintrags übergeben wird
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Kommandotext aus ContactAction
        /// </summary>
        public string ActionText
        {
            get
            {
                // Phone gives "tel" and Mail gives "mailTo". None, and any value not handled,
                // gives an empty string.
                switch (ContactAction)
                {
                    case TeamsContactActions.Phone:
                        return "tel";
                    case TeamsContactActions.Mail:
                        return "mailTo";

                    case TeamsContactActions.None:
                    default:
                        return string.Empty;
                }
            }
        }
    }


}
