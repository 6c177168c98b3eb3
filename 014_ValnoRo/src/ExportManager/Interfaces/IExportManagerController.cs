/*
 * Entry point of the export manager. It finds, creates and loads export formats, either by file
 * name or by membership, group flag and name, lists data providers and tables, and runs exports.
 * The RunFormat overloads differ in how the format is picked (file name, membership triple or
 * IExportFormat object) and whether a target file name is given. They also differ in whether a
 * CancelEventArgs handler, per-table and per-field sorting, a blocking mode, an inactive scope or
 * verify are passed. Every overload takes a Scope and returns a bool; ExportedIds holds lists of
 * id strings keyed by string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ValnoRo.Database.Schema;
using DevExpress.Xpo.DB;

namespace ValnoRo.ExportManager.Interfaces
{
    public interface IExportManagerController
    {
        IEnumerable<IExportFormat> GetFormats();

        IEnumerable<IExportFormat> GetFormats(string membership, bool isGroup);

        IEnumerable<IExportFormat> GetAllFormats();

        IExportFormat FindFormat(string fileName);

        IExportFormat FindFormat(string membership, bool isGroup, string name);

        IExportFormat CreateNewFormat(string sourceFileName, bool isGroup, string membership);

        IEnumerable<IExportDataProvider> GetDataProviders();

        bool RunFormat(string fileName, Scope scope);

        /// <summary>
        /// The handler has the type IExportManagerUI.ShowProgressDialog returns, so that dialog's
        /// handler fits here.
        /// </summary>
        bool RunFormat(string fileName, EventHandler<CancelEventArgs> handler, Scope scope);

        bool RunFormat(IExportFormat exportFormat, Scope scope);

        bool RunFormat(IExportFormat exportFormat, EventHandler<CancelEventArgs> handler, Scope scope, Dictionary<TableInfo, Dictionary<FieldInfo, SortingDirection>> sorting);

        /// <summary>
        /// The fullest overload: inactiveScope defaults to InactiveScope.None and verify to false,
        /// so callers may omit both.
        /// </summary>
        bool RunFormat(IExportFormat exportFormat, string saveToFileName, EventHandler<CancelEventArgs> handler, Scope scope, ValnoRo.Database.BusinessObjects.Schema.FieldMemberShipExt blockingMode, Dictionary<TableInfo, Dictionary<FieldInfo, SortingDirection>> sorting, ValnoRo.Database.BusinessObjects.Data.InactiveScope inactiveScope = ValnoRo.Database.BusinessObjects.Data.InactiveScope.None, bool verify = false);

        bool RunFormat(string membership, bool isGroup, string name, string saveToFileName, Scope scope);

        bool RunFormat(string membership, bool isGroup, string name, string saveToFileName, EventHandler<CancelEventArgs> handler, Scope scope);

        bool RunFormat(string fileName, string saveToFileName, Scope scope);

        bool RunFormat(string fileName, string saveToFileName, EventHandler<CancelEventArgs> handler, Scope scope);

        bool RunFormat(IExportFormat exportFormat, string saveToFileName, Scope scope);

        IEnumerable<string> GetTables(IExportFormat exportFormat);

        IEnumerable<string> GetFormatNames(string membership, bool isGroup);

        IExportFormat LoadFormat(string fileName);

        Dictionary<string, List<string>> ExportedIds { get; }
    }
}
