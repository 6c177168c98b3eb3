using System.Collections.Generic;
using ValnoRo.FormatManager.BusinessObjects;
using ValnoRo.FormatManager.Types;
using ValnoRo.Settings.Interfaces;


namespace ValnoRo.FormatManager.Interfaces;

public interface IFormatManager
{
    /// <summary>
    /// Gets a format controller for the purpose of managing format files.
    /// </summary>
    /// <param name="formatType"></param>
    /// <returns></returns>
    IFormatController GetFormatController(FormatManagerModes formatType);

    /// <summary>
    /// Return an IEnumerable of areas based on the FormatAreaFlags
    /// </summary>
    /// <param name="flags"></param>
    /// <returns></returns>
    IEnumerable<string> GetFormatAreas(FormatAreaFlags flags);

    /// <summary>
    /// Checks the IFormatController.IsFormatNameValid() return value
    /// </summary>
    /// <param name="errorCode">Errorcode - usally from IsFormatNameValidCode</param>
    string GetFormatErrorMessage(FormatErrorFileName errorCode);

    /// <summary>
    /// Gets a list of format names from a given area.
    /// </summary>
    /// <param name="formatType"></param>
    /// <param name="areaName">The area </param>
    /// <returns></returns>
    IEnumerable<string> GetFormatNames(FormatType formatType, string areaName);

    /// <summary>
    /// Gets a list of format names from a given area, using a specific logic
    /// </summary>
    /// <param name="areaName">The area </param>
    /// <returns></returns>
    IEnumerable<string> GetFormatNames(FormatType formatType, string areaName, FormatManagerModes mode);

    /// <summary>
    /// Returns an array of invalid characters. These characters are invalid in filenanmes and formatnames
    /// </summary>
    /// <returns></returns>
    char[] GetInvalidChars();

    /// <summary>
    /// Deletes a given format from its specific format area.
    /// </summary>
    /// <param name="formatType"></param>
    /// <param name="areaName">Name of the area</param>
    /// <param name="formatName">Name of the format</param>
    /// <returns>
    /// true on success, false on error
    /// </returns>
    bool DeleteFormat(FormatType formatType, string areaName, string formatName);

    /// <summary>
    /// Gets state wether a given format exists in a specific area.
    /// </summary>
    /// <param name="formatType"></param>
    /// <param name="areaName">Name of the area</param>
    /// <param name="formatName">Name of the format</param>
    /// <returns>
    /// true if the format exists, false if not
    /// </returns>
    bool FormatExists(FormatType formatType, string areaName, string formatName);

    /// <summary>
    /// Gets the write permission for a given area.
    /// </summary>
    /// <param name="areaName">The area</param>
    /// <returns>true if writeable</returns>
    bool GetAreaWritePermission(string areaName);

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
    /// <returns>
    /// true on success, false if invalid
    /// </returns>
    bool IsFormatNameValid(string areaName, string formatName);

    /// <summary>
    /// Checks whether a given format name is valid within a given area, foramt given back error code
    /// </summary>
    /// <param name="areaName">Name of the area</param>
    /// <param name="formatName">Name of the format</param>
    /// <returns></returns>
    FormatErrorFileName IsFormatNameValidCode(string areaName, string formatName);

    /// <summary>
    /// Check whether a given name is valid for files
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    bool IsFileNameValid(string fileName);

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
    /// Returns true and sets shortName when the long name can be converted; the out value is the
    /// result only on true.
    /// </summary>
    bool ConvertLongToShortName(string longName, out string shortName);
    }
