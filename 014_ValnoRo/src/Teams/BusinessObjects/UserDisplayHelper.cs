/*
 * A settable row describing one entry with an id, display name, scope, selection flag and optional
 * token type, whose ToString yields the display name.
 */
using ValnoRo.Teams.Classes;
using System.Diagnostics.CodeAnalysis;

namespace ValnoRo.Teams.BusinessObjects
{
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
    public class UserDisplayHelper
    {
        public string Id { get; set; }
        public string DisplayName { get; set; }
        public string Scope { get; set; }
        public bool IsSelected { get; set; }
        public TeamsTokenType? TokenType { get; set; }

        /// <summary>
        /// Returns an empty string rather than null when DisplayName is unset.
        /// </summary>
        public override string ToString()
        {
            return DisplayName ?? string.Empty;
        }
    }
}
