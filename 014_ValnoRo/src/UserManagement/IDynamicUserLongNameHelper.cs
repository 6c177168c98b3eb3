using System;

namespace ValnoRo.UserManagement
{
    /// <summary>
    /// Builds user long names from an XML definition. Each out flag tells apart a definition that
    /// is missing from one that cannot be parsed.
    /// </summary>
    public interface IDynamicUserLongNameHelper
    {
        /// <summary>
        /// Returns the long name built for a gardatra User; the out flags say whether the definition
        /// exists and whether it was parsed.
        /// </summary>
        string GetLongName(User user, string currentLongName, out Boolean dynamicUserLongNameParsed, out Boolean dynamicUserLongNameSettingsExists);

        /// <summary>
        /// Gets the ad longname.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="currentLongName">Name of the current long.</param>
        /// <param name="dynamicUserLongNameParsed">[ou] a value indicating whether the dynamic user longname xml definition could be parsed.</param>
        /// <param name="dynamicUserLongNameSettingsExists">[out] a value indicating whether dynamic user longname xml definition exists or not.</param>
        /// <returns></returns>
        string GetAdLongName(object user, string currentLongName, out Boolean dynamicUserLongNameParsed, out Boolean dynamicUserLongNameSettingsExists);
        bool ReadDynamicUserLongnameSettingsDeaktivated();
        bool IsActive();
        /// <summary>
        /// Stores a new XML definition and returns whether it was accepted.
        /// </summary>
        bool SetUserNameSettings(string value);

        /// <summary>
        /// Gets the user name settings xml definition.
        /// </summary>
        /// <value>
        /// The user name settings.
        /// </value>
        string UserNameSettings { get; }

        /// <summary>
        /// Gets or sets a value indicating whether long names are configured or not. 
        /// </summary>
        /// <value>
        /// 	<c>true</c> if long names are available; otherwise, <c>false</c>.
        /// </value>
        Boolean EnableLongNames { get; set; }
    }
}
