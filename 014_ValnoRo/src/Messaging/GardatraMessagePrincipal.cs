/*
 * Pairs a principal's display name with its short name in a small immutable value object.
 */
namespace ValnoRo.Messaging
{
    public class GardatraMessagePrincipal
    {
        public global::System.String DisplayName { get; private set; }

        public global::System.String ShortName { get; private set; }

        public GardatraMessagePrincipal(string displayName, string shortName)
        {
            DisplayName = displayName;
            ShortName = shortName;
        }

        /// <summary>
        /// The display name is what lists and bound controls show.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }

    }
}
