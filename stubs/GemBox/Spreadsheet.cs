// Stand-in for GemBox.Spreadsheet (not served): the members 006's DocReader calls.
// Its licence check stays in force: SetLicense records the key, and no key is taken as a licence, so reading
// or writing a CSV file refuses. No file is read or written past that check, so a worksheet holds no cells.
using System;
using System.Collections.Generic;
using System.Data;

namespace GemBox.Spreadsheet
{
    public enum CsvType { CommaDelimited }
    public enum ExtractDataError { None }
    public enum ExtractDataEventAction { Continue }
    public enum ExtractDataOptions { None }

    public static class SpreadsheetInfo
    {
        internal static string LicenseKey { get; private set; }

        public static void SetLicense(string licenseKey)
        {
            LicenseKey = licenseKey;
        }

        /// <summary>
        /// No key is a licence of this stand-in.
        /// </summary>
        internal static void CheckLicense()
        {
            throw new InvalidOperationException("GemBox.Spreadsheet: no valid license key (" + (LicenseKey ?? "none") + ").");
        }
    }

    public class ExcelCell
    {
        public object Value { get; set; }
    }

    public class ExcelRow
    {
        public ExcelCellCollection Cells { get; } = new ExcelCellCollection();
    }

    public class ExcelColumn
    {
    }

    public class ExcelCellCollection
    {
        public ExcelCell this[int column] => new ExcelCell();
    }

    public class ExcelRowCollection
    {
        public ExcelRow this[int index] => new ExcelRow();
        public int Count => 0;
    }

    public class ExcelColumnCollection
    {
        public ExcelColumn this[int index] => new ExcelColumn();
    }

    public class ExtractDataDelegateEventArgs : EventArgs
    {
        public ExtractDataError ErrorID { get; internal set; }
        public object ExcelValue { get; internal set; }
        public object DataTableValue { get; set; }
        public ExtractDataEventAction Action { get; set; }
    }

    public delegate void ExtractDataEventHandler(object sender, ExtractDataDelegateEventArgs e);

    public class ExcelWorksheet
    {
        internal ExcelWorksheet(string name) { Name = name; }

        public string Name { get; }
        public ExcelRowCollection Rows => new ExcelRowCollection();
        public ExcelColumnCollection Columns => new ExcelColumnCollection();

        public event ExtractDataEventHandler ExtractDataEvent { add { } remove { } }

        public int CalculateMaxUsedColumns() => 0;

        public void ExtractToDataTable(DataTable dataTable, int numberOfRows, ExtractDataOptions options, ExcelRow startRow, ExcelColumn startColumn)
        {
        }

        /// <summary>
        /// The table goes to a worksheet only SaveCsv would write, which refuses.
        /// </summary>
        public void InsertDataTable(DataTable dataTable, int startRow, int startColumn, bool columnHeaders)
        {
        }
    }

    public class ExcelWorksheetCollection : List<ExcelWorksheet>
    {
        public ExcelWorksheet Add(string name)
        {
            var sheet = new ExcelWorksheet(name ?? "Sheet" + (Count + 1));
            base.Add(sheet);
            return sheet;
        }
    }

    public class ExcelFile
    {
        public ExcelWorksheetCollection Worksheets { get; } = new ExcelWorksheetCollection();

        public void LoadCsv(string fileName, CsvType csvType)
        {
            SpreadsheetInfo.CheckLicense();
        }

        public void SaveCsv(string fileName, CsvType csvType)
        {
            SpreadsheetInfo.CheckLicense();
        }
    }
}
