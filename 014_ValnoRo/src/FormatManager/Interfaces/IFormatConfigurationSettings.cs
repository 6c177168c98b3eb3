using System;
using System.Collections.Generic;
using ValnoRo.FormatManager.BusinessObjects;

namespace ValnoRo.FormatManager.Interfaces;

/// <summary>
/// This interface handles the format configuration (mostly read only, but there are other methods
/// to change the configuration - but these methods are used by serveral .exe's
/// </summary>
public interface IFormatConfigurationSettings
{
    /// <summary>
    /// Gives you the list of FormatConfigurations sorted by numbers (lowest first)
    /// </summary>
    /// <returns>
    /// a List of all available FormatConfigurations
    /// </returns>
    IEnumerable<FormatConfiguration> GetFormatConfigurations(bool forceReload, bool includeUserConfiguration, string userShortName);

    /// <summary>
    /// Set all FormatConfigurations new.
    /// </summary>
    /// <param name="userConfigurationChanged"></param>
    bool SaveFormatConfigurations(bool userConfigurationChanged);

    /// <summary>
    /// Gets the current user configuration. If none exists, the default configuration will be used and 
    /// set as the user configuration.
    /// </summary>
    /// <returns>The current user configuration.</returns>
    FormatConfiguration GetCurrentUserConfiguration(bool forceReload, string userShortName);

    /// <summary>
    /// Returns the Configuration of a given user.
    /// </summary>
    /// <param name="userShortName">Shortname of the user to look for.</param>
    /// <returns>The userconfiguration or null if none is available</returns>
    FormatConfiguration GetUserConfiguration(bool forceReload, string userShortName);

    /// <summary>
    /// Sets the userconfiguration. Setting userconfiguration to null removes the userconfiguration.
    /// </summary>
    /// <param name="configId"></param>
    void SetUserConfiguration(Guid? configId);

    /// <summary>
    /// Assigns one configuration to several users at once, named by their short names.
    /// </summary>
    void SetUserConfiguration(string[] userShortName, Guid configId);

    /// <summary>
    /// Adds a new FormatConfiguration to the list
    /// </summary>
    /// <param name="configurationToAdd"></param>
    /// <returns>
    /// true on success, false if configuration already exists
    /// </returns>
    bool AddConfiguration(FormatConfiguration configurationToAdd);

    /// <summary>
    /// Deletes a given FormatConfiguration from the list
    /// </summary>
    /// <param name="configurationId"></param>
    /// <returns>
    /// true on success, false if the given configuration doesn't exists
    /// </returns>
    bool DeleteConfiguration(Guid configurationId);

    /// <summary>
    /// Returns the display name for a given configId
    /// </summary>
    /// <param name="configurationId"></param>
    /// <returns></returns>
    string GetConfigurationName(Guid? configurationId);

    /// <summary>
    /// Copies one configuration onto the one of a given user
    ///
    /// </summary>
    /// <param name="userShortName">Shortname of the user to copy to.</param>
    /// <param name="configId">The ID of the configuration to copy from.</param>
    /// <returns></returns>
    bool CopyToUserConfiguration(string userShortName, Guid configId);

    /// <summary>
    /// Copies the settings of  one configuration onto another.onto the one of a given user
    /// </summary>
    /// <param name="source">configuration to copy from</param>
    /// <param name="destination">configuration to copy to</param>
    /// <param name="onlyVisible">Only copy visible settings?</param>
    /// <returns></returns>
    bool CopyConfiguration(FormatConfiguration source, FormatConfiguration destination, bool onlyVisible = false);

    /// <summary>
    /// (Re-)sets the default configuration
    /// </summary>
    /// <returns></returns>
    bool SetDefaultConfiguration(Guid configId);

    /// <summary>
    /// Gets a <see cref="List. (Of FormatMenuConfiguration)">List</see> of <see cref="FormatMenuConfiguration">FormatMenuItems</see> to use as data source for the menu items.
    /// </summary>
    /// <returns></returns>
    IEnumerable<FormatMenuConfiguration> GetFormatMenuItems();

    /// <summary>
    /// The count goes together with GetFormatMenuCommandItem; valid indexes run from zero to count
    /// minus one.
    /// </summary>
    int GetFormatMenuItemsCommandCount();

    FormatMenuConfiguration GetFormatMenuCommandItem(int index);

    /// <summary>
    /// Serial letters are with this single quote, this filter it
    /// </summary>
    /// <param name="formatName"></param>
    /// <returns></returns>
    bool IsFormatVisible(string formatName);

    /// <summary>
    /// Keeps configurations in step when a format in an area is renamed, so entries still point at
    /// an existing name.
    /// </summary>
    void RenameFormatInConfiguration(string area, string oldName, string newName);

    /// <summary>
    /// Moves the configuration entry of a format from one area to another after the format itself
    /// moved.
    /// </summary>
    void MoveFormatInConfigurationToNewArea(string formatName, string oldArea, string newArea);

    /// <summary>
    /// Remove the deleted format from the configuration to prevent errors
    /// </summary>
    /// <param name="area"></param>
    /// <param name="name"></param>
    void DeleteFormatInConfiguration(string area, string name);

    /// <summary>
    /// Tells whether the current context is a serial letter.
    /// </summary>
    bool IsSerialLetter();

}
