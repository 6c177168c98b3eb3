/*
 * Describes a letter format. The Extension enum picks an output file type, with ByFormat (0) as
 * its default, and IFormat adds to ISingleLetter the format's name and file, contact and DMS
 * options, a route to an address, and record-writing settings with a field mapping. Save and Load
 * persist the format, IsValid returns FormatValidation flags that GetValidationErrorText turns
 * into message lines, and CreateData builds a DataTable for the chosen scope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Data.Filtering;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.SingleLetter.Classes;
using ValnoRo.SingleLetter.Enums;
using DevExpress.Xpo;

namespace ValnoRo.SingleLetter.Interfaces
{
    public enum Extension
    {
        ByFormat = 0,
        Pdf = 1,
        Docx = 2,
        Doc = 3,
        Rtf = 4,
        Html = 5,
        Odt = 6
    }

    public interface IFormat : ISingleLetter
    {
        System.String Name { get; }
        System.String FileName { get; }
        List<string> PdbRecords { get; }
        Extension Extension { get; set; }
        System.Boolean ActiveForDms { get; set; }
        ContactOptions ContactOption { get; set; }
        Contact Contact { get; set; }
        System.Boolean ContactTemplateActive { get; set; }
        System.String OriginalTableFromSerialFormat { get; set; }
        ValnoRo.Database.Schema.RelationRoute RouteToAddress { get; set; }
        ValnoRo.Database.Schema.TableInfo RecordTable { get; set; }
        //NoRecord, RecordOnly, RecordAndDms
        ValnoRo.SingleLetter.Enums.RecordOption RecordOption { get; set; }
        ValnoRo.Database.Schema.FieldInfo DocFieldForRecord { get; set; }
        ValnoRo.Database.Schema.RelationRoute RouteToRecord { get; set; }
        System.Boolean ShowRecordUI { get; set; }
        List<SerializableMappingDefinition> RecordMapping { get; set; }
        System.Boolean UseRecordTemplate { get; set; }

        /// <summary>
        /// The mapping methods are keyed by a field's logical name: one adds a field, one removes
        /// it, one changes its mapped value.
        /// </summary>
        void RecordMappingAddField(System.String fieldLogicalName);
        void RecordMappingRemoveField(System.String fieldLogicalName);
        void RecordMappingValueChanged(System.String fieldLogicalName, System.String value);
        void InitMapping();

        System.Boolean Save();
        System.Boolean Load(System.String fileName);

        /// <summary>
        /// recordId is typed object rather than int; criteriaOperator (null) and
        /// selectedTableFilterId (-1) are optional, so a call may stop after recordId.
        /// </summary>
        DataTable CreateData(UnitOfWork uow, ValnoRo.SingleLetter.Enums.Scope scope, ValnoRo.Database.Schema.TableInfo tableInfo, object recordId, CriteriaOperator criteriaOperator = null, int selectedTableFilterId = -1);
        ValnoRo.SingleLetter.Enums.FormatValidation IsValid();
        List<string> GetValidationErrorText(ValnoRo.SingleLetter.Enums.FormatValidation validation);
    }
}
