/*
 * Declares the COM-visible enums and interfaces that callers use to drive format management: a
 * mode passed to InitFormatManager, a list of format type codes, a small string collection used to
 * return name lists, and the IFormatManagerBridge contract itself. Each type carries a fixed Guid,
 * so COM clients bind to the same identity across builds. Renumbering enum values or reordering
 * interface members would break clients compiled against the current layout.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.FormatManager
{
    /// <summary>
    /// The mode handed to InitFormatManager; the values 0 to 3 cross COM as plain integers.
    /// </summary>
    [ComVisible(true)]
	[Guid("EEF18407-56D2-401D-A7A4-24B4960AC7BC")]
    public enum BridgeFormatManagerModes
    {
        cNormalSourceAreas = 0,
        cManageSourceAreas = 1,
        cManageDestAreas = 2,
        cBackupAreas = 3
    }

    /// <summary>
    /// cSecFormatTypeCount is 17, which equals the number of types listed before it (0 through 16),
    /// so a type added ahead of it has to raise that value to keep the two equal.
    /// </summary>
    [ComVisible(true)]
	[Guid("51E49087-79E2-4F1D-9EB5-39BAB4C5D6D3")]
    public enum BridgeSecFormatType
    {
        cSecFormatTypeLabel = 0,
        cSecFormatTypeCard = 1,
        cSecFormatTypeList = 2,
        cSecFormatTypeStatistic = 3,
        cSecFormatTypeImport = 4,
        cSecFormatTypeExport = 5,
        cSecFormatTypeLetter = 6,
        cSecFormatTypeMultiLetter = 7,
        cSecFormatTypeView = 8,
        cSecFormatTypeImportAddData = 9,
        cSecFormatTypeSavedQueries = 10,
        cSecFormatManAn = 11,
        cSecFormatContactList = 12,
        cSecFormatTypeLetterMacro = 13,
        cSecFormatOutlookSync = 14,
        cSecFormatDBSync = 15,
        cSecFormatTypeImportExcel = 16,
        cSecFormatTypeCount = 17,
    };


    /// <summary>
    /// Exposes a string list to COM as a count plus an indexed getter; GetFormatNameStringArray,
    /// GetAreaStringArray and GetAreaStringArrayEx return it.
    /// </summary>
    [ComVisible(true)]
	[Guid("9420778B-57E4-4938-A24F-69138FED9428")]
    public interface IBridgeStringColl
    {
        int GetCount();
        string GetItem(int index);
    }


    [ComVisible(true)]
	[Guid("99589183-B17E-427E-A886-A2F12023E937")]
    public interface IFormatManagerBridge
    {
        bool InitFormatManager(BridgeFormatManagerModes nMode);

        bool IsFormatNameValid(String bstrArea, String bstrFormatName);

        int GetFormatNameValidLength(String bstrArea);

        String GetUserArea();

        bool GetAreaWritePermission(String bstrArea);

        String GetFormatFileName(int nType, String bstrArea, String bstrFormatName);

        Object QueryFormatSmNode(int nType, String bstrArea, String bstrFormatName);

        IBridgeStringColl GetFormatNameStringArray(int nType, String bstrArea);

        IBridgeStringColl GetAreaStringArray();

        String GetFormatType(int nType);

        /// <summary>
        /// Takes the same type, area and name arguments as QueryFormatSmNode plus openEncrypted and
        /// encryptionKey, and also returns a plain Object that the caller has to cast.
        /// </summary>
        Object QueryFormatSmNodeEx(int nType, String bstrArea, String bstrFormatName, bool openEncrypted, String encryptionKey);

        String GetMacroAreaName();

        IBridgeStringColl GetAreaStringArrayEx(int nFlags);

        void ShowPrintDialog(int flags, bool isPostageOptimization);

        /// <summary>
        /// Markiert eine Datei außerhalb des in der KMCFG.INI abgelegten Arbeitsverzeichnisses als gelöscht
        /// </summary>
        bool DeleteFormat(int nType, String bstrArea, String bstrFormatName);

        /// <summary>
        /// Prüft, ob eine Datei außerhalb des in der KMCFG.INI abgelegten Arbeitsverzeichnisses als gelöscht
        /// </summary>
        bool FormatExists(int nType, String bstrArea, String bstrFormatName);
    }
}
