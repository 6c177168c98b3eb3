using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.FormatManager.BusinessObjects;
using ValnoRo.FormatManager.Types;
using ValnoRo.Settings.Interfaces;
using ValnoRo.Database.Classes;


namespace ValnoRo.FormatManager.Interfaces;

/// <summary>
/// Handles most of the PrintDialog needs, calls Vorgabemanager's CreateDialog, and passes AddressID queries and a CustomFormEventHandler
/// </summary>
public interface IPrintFormatManager
{
    /// <summary>
    /// Shows the PrintDialog. Shows controls on Options Tab if available.
    /// </summary>
    /// <param name="ft"></param>
    void PrintDialog(FormatType ft);

    /// <summary>
    /// Prints a given format, called by code instead of user. AddressID is submitted, if set.
    /// </summary>
    /// <param name="ft"></param>
    /// <param name="areaName"></param>
    /// <param name="formatName"></param>
    /// <param name="adressId"></param>
    void PrintDialogUsingFormat(FormatType ft, string areaName, string formatName, int adressId);

    /// <summary>
    /// Shows a Format Editor. Show all available formats.
    /// </summary>
    /// <param name="formatType"></param>
    void FormatEditor(FormatType formatType);
    /// <summary>
    /// Prints one record of a table with a format file; the dictionary carries filter values for
    /// subreports by name.
    /// </summary>
    void PrintCurrent(string formatFileName, string currentTableName, Object currentRecordID, int addressId, Dictionary<string, int> subReportFilters);
    /// <summary>
    /// Same as PrintCurrent with a print area chosen by name.
    /// </summary>
    void PrintWithPrintArea(string formatFileName, string currentTableName, Object currentRecordID, int addressId, Dictionary<string, int> subReportFilters, string printArea);

    //performance optimized overload of PrintCurrent() with instant preview option
    void PrintCurrentOptimized(string formatFileName, string currentTableName, Object currentRecordID, int addressId, bool showPreview, Dictionary<string, int> subReportFilters);
}
