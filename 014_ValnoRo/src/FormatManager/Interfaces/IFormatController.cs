using ValnoRo.FormatManager.Types;
using ValnoRo.Settings.Interfaces;
using System.Collections.Generic;

namespace ValnoRo.FormatManager.Interfaces;

/// <summary>
/// Lists, names and validates the formats of one mode, and opens their settings by type, area and
/// name.
/// </summary>
public interface IFormatController
{
    /// <summary>
    /// Gets the name for a given type of format.
    /// </summary>
    /// <param name="formatType">The format type to lookup.</param>
    /// <returns>The caption for the type</returns>
    string GetFormatCaption(FormatType formatType);

    /// <summary>
    /// Gets all available areas.
    /// </summary>
    /// <returns></returns>
    IEnumerable<string> GetAreas();

    /// <summary>
    /// Gets a list of format names from a given area.
    /// </summary>
    /// <param name="formatType"></param>
    /// <param name="areaName">The area </param>
    /// <returns></returns>
    IEnumerable<string> GetFormatNames(FormatType formatType, string areaName);

    /// <summary>
    /// Gets a list of format names from a given area using the specified flag
    /// </summary>
    /// <param name="formatType"></param>
    /// <param name="areaName">The area </param>
    /// <param name="flag">Defines the IO strategy for the given directory</param>
    /// <returns></returns>
    IEnumerable<string> GetFormatNames(FormatType formatType, FormatAreaFlags flag, string areaName);

    /// <summary>
    /// Converts a FormatErrorFileName value into formated error message text
    /// </summary>
    /// <param name="errorCode">Errorcode - usally from IsFormatNameValidCode</param>
    /// <returns></returns>
    string GetFormatErrorMessage(FormatErrorFileName errorCode);

    /// <summary>
    /// Gets the FileName of a given format. Tries to find the best area filename match.
    /// </summary>
    /// <param name="formatType"></param>
    /// <param name="areaName"></param>
    /// <param name="formatName"></param>
    /// <returns></returns>
    string GetFormatFileName(FormatType formatType, string areaName, string formatName);

    /// <summary>
    /// Gets the FileName of a given format.
    /// </summary>
    /// <param name="formatType">The type of the format.</param>
    /// <param name="areaName">Name of the area.</param>
    /// <param name="flag">The IO strategy to get the unc name. Without flag, the best uncname is taken.</param>
    /// <param name="formatName">Name of the format.</param>
    /// <returns></returns>
    string GetFormatFileName(FormatType formatType, string areaName, FormatAreaFlags flag, string formatName);

    /// <summary>
    /// Gets the write permission for a given area.
    /// </summary>
    /// <param name="areaName">The area</param>
    /// <returns>true if writeable</returns>
    bool GetAreaWritePermission(string areaName);

    /// <summary>
    /// Returns an array of invalid characters. These characters are invalid in filenanmes and formatnames
    /// </summary>
    /// <returns></returns>
    char[] GetInvalidChars();

    /// <summary>
    /// Returns the name of the current user area.
    /// </summary>
    /// <returns></returns>
    string GetUserArea();

    /// <summary>
    /// Checks whether a given format name is valid within a given area.
    /// </summary>
    /// <param name="areaName">Name of the area</param>
    /// <param name="formatName">Name of the format</param>
    /// <returns>true on success, false if invalid</returns>
    bool IsFormatNameValid(string areaName, string formatName);

    /// <summary>
    /// Return the macro area string
    /// </summary>
    /// <returns></returns>
    string MacroAreaName();

    /// <summary>
    /// Retrun am IEnumarable of areas based on the FormatAreaFlags
    /// </summary>
    /// <param name="flags"></param>
    /// <returns></returns>
    IEnumerable<string> GetFormatAreas(FormatAreaFlags flags);

    /// <summary>
    /// Queries a given format area
    /// </summary>
    /// <param name="formatType"></param>
    /// <param name="areaName">Name of the area</param>
    /// <param name="formatName">Name of the format</param>
    /// <returns>An IRootSettings interface, or null if no format was found or there was an issue with the format (like its encrypted</returns>
    IRootSettings QueryFormatSmNode(FormatType formatType, string areaName, string formatName);

    /// <summary>
    /// Queries a given format area
    /// </summary>
    /// <param name="formatType"></param>
    /// <param name="areaName">Name of the area</param>
    /// <param name="formatName">Name of the format</param>
    /// <returns>An IRootSettings interface, or null if no format was found or there was an issue with the format (like its encrypted</returns>
    IRootSettings QueryFormatSmNodeEx(FormatType formatType, string areaName, string formatName, bool openEncrypted, string encryptionKey);

    /// <summary>
    /// Converts a format to old sm (ryk) format
    /// </summary>
    /// <param name="formatName"></param>
    /// <param name="formatType"></param>
    /// <param name="areaName"></param>
    /// <returns></returns>
    object QueryFormatSmNodeOld(FormatType formatType, string areaName, string formatName, bool openEncrypted, string encryptionKey);

}
