/*
 * Declares the contract for a format manager. Formats are addressed by area and name, and
 * sometimes by type. They can be listed, validated, deleted and edited, or written as a single
 * letter for an address. Each format also has contact template and contact option settings.
 */
using ValnoRo.SingleLetter.Enums;
using ValnoRo.SingleLetter.Interfaces;
using DevExpress.Xpo;
using System.Collections.Generic;

namespace ValnoRo.WordProcManager
{
    /// <summary>
    /// The values are distinct powers of two, so areas combine bitwise; for example, system plus
    /// users is 1 | 8 = 9.
    /// </summary>
    public enum FormatAreaFlags { eAPFormatAreaSystem = 1, eAPFormatAreaGroups = 2, eAPFormatAreaMacros = 4, eAPFormatAreaUsers = 8, }
    public enum FormatErrorFileName
    {
        /// <summary>
        /// 0x3E7 is 999, and the codes run consecutively up to 1005.
        /// </summary>
        General = 0x3E7,
        EmptyName = 0x3E8,
        IvalidLength = 0x3E9,
        IvalidChar = 0x3EA,
        EmptyArea = 0x3EB,
        InvalidArea = 0x3EC,
        InvalidPathLength = 0x3ED
    }
    /// <summary>
    /// Count is the last member, so its value equals the number of types before it: sixteen.
    /// </summary>
    public enum FormatType { Label, Card, List, Statistic, Import, Export, Letter, MultiLetter, View, ImportAddData, SavedQueries, ManAn, ContactList, LetterMacro, OutlookSync, DBSync, Count }

    public interface IWordProcManager
    {
        bool WriteSingleLetter(string Area, string Format, int AddressId, string campainDataLinkGuid, int? currentParentAddressId);
        /// <summary>
        /// This overload has no currentParentAddressId and defaults campainDataLinkGuid to null, so
        /// callers may pass only area, format and address id.
        /// </summary>
        bool WriteSingleLetter(string Area, string Format, int AddressId, string campainDataLinkGuid = null);
        void EditFormat(string Area, string Format);
        List<string> GetFormatAreas(FormatAreaFlags flags);
        List<string> GetFormatName(FormatType type, string formatArea);
        bool GetAreaWritePermission(string Area);
        bool DeleteFormat(FormatType Type, string Area, string Name);
        int IsFormatNameValid(string Area, string Name);
        int GetFormatNameValidLen(string Area);

        bool ExistFormat(FormatType Type, string Area, string Name);
        string GetFormatFileName(FormatType Type, string Area, string Name);
        IFormat EditSingleLetterFormatContactTemplate(string Area, string Name, IFormat format);
        IFormat RemoveSingleLetterFormatContactTemplate(string formatArea, string formatName);
        bool IsWysiwygFormat(string Area, string Name);
        ContactOptions GetContactOption(string Area, string Name);
        void SetContactOption(string Area, string Name, ContactOptions options);
        bool FormatHasContactTemplate(string Area, string Name);
        bool FormatContactTemplateActive(string Area, string Name);
        void SetContactTemplateActiveState(string Area, string Name, bool newState);
        IFormat GetFormat(string formatArea, string formatName);
    }

}
