// Stand-in for GemBox.Spreadsheet (not served): the CSV reading and writing 006's DocReader calls.
// Its licence check stays in force: SetLicense records the key, and no key is taken as a licence, so every file operation refuses.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace GemBox.Spreadsheet
{
    public enum CsvType { CommaDelimited, SemicolonDelimited, TabDelimited }
    public enum ExtractDataError { None, WrongType, DataTableValueError }
    public enum ExtractDataEventAction { Continue, StopExtracting }
    [Flags] public enum ExtractDataOptions { None = 0, StopAtFirstEmptyRow = 1, SkipEmptyRows = 2 }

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
        internal ExcelRow(ExcelWorksheet sheet, int index) { Sheet = sheet; Index = index; }
        internal ExcelWorksheet Sheet { get; }
        public int Index { get; }
        public ExcelCellCollection Cells => new ExcelCellCollection(Sheet, Index);
    }

    public class ExcelColumn
    {
        internal ExcelColumn(int index) { Index = index; }
        public int Index { get; }
    }

    public class ExcelCellCollection
    {
        private readonly ExcelWorksheet _sheet;
        private readonly int _row;
        internal ExcelCellCollection(ExcelWorksheet sheet, int row) { _sheet = sheet; _row = row; }
        public ExcelCell this[int column] => _sheet.Cell(_row, column);
    }

    public class ExcelRowCollection
    {
        private readonly ExcelWorksheet _sheet;
        internal ExcelRowCollection(ExcelWorksheet sheet) { _sheet = sheet; }
        public ExcelRow this[int index] => new ExcelRow(_sheet, index);
        public int Count => _sheet.CellRows.Count;
    }

    public class ExcelColumnCollection
    {
        public ExcelColumn this[int index] => new ExcelColumn(index);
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
        internal readonly List<List<ExcelCell>> CellRows = new List<List<ExcelCell>>();

        internal ExcelWorksheet(string name) { Name = name; }

        public string Name { get; }
        public ExcelRowCollection Rows => new ExcelRowCollection(this);
        public ExcelColumnCollection Columns => new ExcelColumnCollection();

        public event ExtractDataEventHandler ExtractDataEvent;

        internal ExcelCell Cell(int row, int column)
        {
            while (CellRows.Count <= row) CellRows.Add(new List<ExcelCell>());
            var cells = CellRows[row];
            while (cells.Count <= column) cells.Add(new ExcelCell());
            return cells[column];
        }

        public int CalculateMaxUsedColumns()
        {
            return CellRows.Count == 0 ? 0 : CellRows.Max(r => r.Count);
        }

        /// <summary>
        /// Copies numberOfRows rows from startRow/startColumn into the table's columns; each value
        /// goes through ExtractDataEvent, whose DataTableValue is stored.
        /// </summary>
        public void ExtractToDataTable(DataTable dataTable, int numberOfRows, ExtractDataOptions options, ExcelRow startRow, ExcelColumn startColumn)
        {
            for (int r = startRow.Index; r < startRow.Index + numberOfRows && r < CellRows.Count; r++)
            {
                var values = new object[dataTable.Columns.Count];
                for (int c = 0; c < values.Length; c++)
                {
                    int column = startColumn.Index + c;
                    var value = column < CellRows[r].Count ? CellRows[r][column].Value : null;
                    var e = new ExtractDataDelegateEventArgs { ErrorID = ExtractDataError.None, ExcelValue = value, DataTableValue = value };
                    ExtractDataEvent?.Invoke(this, e);
                    if (e.Action == ExtractDataEventAction.StopExtracting) return;
                    values[c] = e.DataTableValue ?? DBNull.Value;
                }
                dataTable.Rows.Add(values);
            }
        }

        public void InsertDataTable(DataTable dataTable, int startRow, int startColumn, bool columnHeaders)
        {
            int row = startRow;
            if (columnHeaders)
            {
                for (int c = 0; c < dataTable.Columns.Count; c++)
                    Cell(row, startColumn + c).Value = dataTable.Columns[c].ColumnName;
                row++;
            }
            foreach (DataRow dataRow in dataTable.Rows)
            {
                for (int c = 0; c < dataTable.Columns.Count; c++)
                    Cell(row, startColumn + c).Value = dataRow.IsNull(c) ? null : dataRow[c];
                row++;
            }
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

        private static char Separator(CsvType type) =>
            type == CsvType.SemicolonDelimited ? ';' : type == CsvType.TabDelimited ? '\t' : ',';

        /// <summary>
        /// Reads a CSV file (RFC 4180 quoting) into a new worksheet; every value is text.
        /// </summary>
        public void LoadCsv(string fileName, CsvType csvType)
        {
            SpreadsheetInfo.CheckLicense();
            var sheet = Worksheets.Add(Path.GetFileNameWithoutExtension(fileName));
            var text = File.ReadAllText(fileName, Encoding.Default);
            char sep = Separator(csvType);
            int row = 0, column = 0;
            var field = new StringBuilder();
            bool quoted = false, any = false;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (quoted)
                {
                    if (ch == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else if (ch == '"') quoted = false;
                    else field.Append(ch);
                    continue;
                }
                if (ch == '"') { quoted = true; any = true; }
                else if (ch == sep) { sheet.Cell(row, column++).Value = field.ToString(); field.Clear(); any = true; }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    if (any || field.Length > 0) sheet.Cell(row, column).Value = field.ToString();
                    field.Clear(); any = false; row++; column = 0;
                }
                else { field.Append(ch); any = true; }
            }
            if (any || field.Length > 0) sheet.Cell(row, column).Value = field.ToString();
        }

        /// <summary>
        /// Writes the first worksheet as CSV, quoting values that hold the separator, quotes or line breaks.
        /// </summary>
        public void SaveCsv(string fileName, CsvType csvType)
        {
            SpreadsheetInfo.CheckLicense();
            char sep = Separator(csvType);
            var sb = new StringBuilder();
            foreach (var cells in Worksheets[0].CellRows)
            {
                sb.Append(string.Join(sep.ToString(), cells.Select(c => Quote(Convert.ToString(c.Value), sep))));
                sb.Append("\r\n");
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.Default);
        }

        private static string Quote(string value, char sep)
        {
            if (value.IndexOfAny(new[] { sep, '"', '\r', '\n' }) < 0) return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
