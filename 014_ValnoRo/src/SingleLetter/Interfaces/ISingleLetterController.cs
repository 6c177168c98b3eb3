/*
 * Entry point for letter formats: it lists format names per membership and user-or-group flag,
 * finds or creates formats, and executes a format for a scope into a saved file, returning a
 * string. Further members read and set a format's contact option, tell WYSIWYG formats apart,
 * register an image stream provider for the rich-text document, write a record for a produced
 * letter, and resolve address ids and user or PDB attributes.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Office.Services;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.SingleLetter.Enums;
using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.SingleLetter.Interfaces
{
    public interface ISingleLetterController
    {
        IEnumerable<string> GetFormatNames(string membership, bool isGroup, TableInfo tableInfo = null);
        IFormat FindFormat(string fileName);
        IFormat FindFormat(string membership, bool isGroup, string name);
        IFormat CreateNewFormat(string membership, bool isGroup, string name, TableInfo table);
        /// <summary>
        /// The three ExecuteFormat overloads take the format by file name, as an IFormat, or as an
        /// IFormat with an explicit Extension; their optional tail is the same, with recordId and
        /// selectedFilterId at -1, criteria null and keepOpen true.
        /// </summary>
        string ExecuteFormat(string fileName, Scope scope, string saveFileName, int recordId = -1, CriteriaOperator criteriaOperator = null, int selectedFilterId = -1, bool keepOpen = true, Dictionary<int, int> campaingDataLinks = null, string exportReason = null, string transferTarget = null, string transferTargetCountry = null);
        string ExecuteFormat(IFormat format, Scope scope, string saveFileName, int recordId = -1, CriteriaOperator criteriaOperator = null, int selectedFilterId = -1, bool keepOpen = true, Dictionary<int, int> campaingDataLinks = null, string exportReason = null, string transferTarget = null, string transferTargetCountry = null);
        string ExecuteFormat(IFormat format, Scope scope, string saveFileName, Extension extension,
            int recordId = -1,
            CriteriaOperator criteriaOperator = null,
            int selectedFilterId = -1, bool keepOpen = true, Dictionary<int, int> campaingDataLinks = null, string exportReason = null, string transferTarget = null, string transferTargetCountry = null);
        ContactOptions GetFormatContactOption(string area, string name);
        bool SetFormatContactOption(string area, string name, ContactOptions cotactOption);
        bool IsWysiwygFormat(string area, string name);
        bool IsWysiwygFormat(string fileName);
        void RegisterImageStreamProvider(IUriStreamService uriStreamService, ReadOnlyDynamicClass readOnlyDynamicClass, GardatraUnitOfWork uow, TableInfo dataTable, bool isDesigner);
        /// <summary>
        /// isMultiLetter defaults to false and isDmsActive to true; the optional callback maps a
        /// string to a bool and is null unless the caller supplies one.
        /// </summary>
        bool WriteSingleLetterRecord(IFormat singleLetterFormatFileName, string fileName, int recordId, string processName, bool isMultiLetter = false, bool isDmsActive = true, Func<string, bool> retryAfterFirstSaveFailed = null);
        void SerialFormat(IFormat format, Scope getScope, Extension formatExtension, int currentRecordId, CriteriaOperator freeFilterCriteria, int selectedTableFilterId);
        int GetAddressId(IFormat format, int recordId);
        string GetWysiwygFormatContactTemplate(IFormat formatFileName, out bool activeForDms);
        string GetUserAttributeValue(string variableName);
        void GetPBDAttribute(object richEditDocumentServer, int recordID, string variableName);
    }
}
