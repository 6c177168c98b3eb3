/*
 * Reads and writes comma-separated files through GemBox.Spreadsheet, treating the first row as
 * column headers. ReadFrom only records the path, and each read method loads the file again, so
 * nothing is cached between calls. CreateDataTable builds a string-valued DataTable from the rows
 * after the header, ReadColumns returns only the header names, and WriteDataTable writes one
 * chosen row with headers to another file. Dispose releases nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using GemBox.Spreadsheet;

namespace Gardatra.BririZa.Serialletter.Helper
{
    public class DocReader : IDisposable
    {
        public FileInfo FileInfo { get; private set; }

        private DocReader(string fileName)
        {
            SpreadsheetInfo.SetLicense("YOUR-LICENSE-KEY");
            this.FileInfo = new FileInfo(fileName);
        }

        public static DocReader ReadFrom(string fileName)
        {
            return new DocReader(fileName);
        }

        public DataTable CreateDataTable(bool onlyIdColumn)
        {
            var dt = new DataTable();

            var ef = new ExcelFile();
            ef.LoadCsv(this.FileInfo.FullName, CsvType.CommaDelimited);

            var ws = ef.Worksheets[0];

            // A header cell that is not text yields null, and DataTable then assigns a default
            // name such as "Column1"; an empty sheet gives zero columns.
            var columns = ws.CalculateMaxUsedColumns();
            for (var i = 0; i < columns; i++)
            {
                dt.Columns.Add(ws.Rows[0].Cells[i].Value as string);
            }

            // Turns each successfully read cell into its string form, null staying null, so the
            // string columns accept numbers, e.g. 42 becomes "42".
            ws.ExtractDataEvent += delegate(object sender, ExtractDataDelegateEventArgs e)
            {
                if (e.ErrorID == ExtractDataError.None)
                {
                    e.DataTableValue = e.ExcelValue == null ? null : e.ExcelValue.ToString();
                    e.Action = ExtractDataEventAction.Continue;
                }
            };

            // Extracts Rows.Count - 1 rows starting at row 1, column 0, i.e. every row after the
            // header.
            ws.ExtractToDataTable(dt, ws.Rows.Count - 1, ExtractDataOptions.None, ws.Rows[1], ws.Columns[0]);

            return dt;
        }

        public void WriteDataTable(string fileName, DataTable dataTable, int rowIndex)
        {
            var ef = new ExcelFile();
            var ws = ef.Worksheets.Add(null);

            // With no rows, nothing is written and the target file is not created.
            if (ws == null || dataTable == null || dataTable.Rows.Count == 0) return;

            var dt = new DataTable();

            using (var ms = new MemoryStream())
            {
                // WriteXmlSchema needs a table name, so the caller's table is renamed before its
                // schema is copied.
                dataTable.TableName = "gardatra";
                dataTable.WriteXmlSchema(ms);
                ms.Position = 0;
                // The XML round trip copies only the schema, so dt has the same columns but no
                // rows.
                dt.ReadXmlSchema(ms);
            }

            dt.ImportRow(dataTable.Rows[rowIndex]);
            // Passing true writes the column names into row 0, the header layout that
            // CreateDataTable and ReadColumns expect.
            ws.InsertDataTable(dt, 0, 0, true);
            ef.SaveCsv(fileName, CsvType.CommaDelimited);
        }

        public List<string> ReadColumns()
        {
            var ef = new ExcelFile();
            ef.LoadCsv(this.FileInfo.FullName, CsvType.CommaDelimited);

            var ws = ef.Worksheets[0];

            var columns = ws.CalculateMaxUsedColumns();
            var values = new List<string>();

            for (var i = 0; i < columns; i++)
            {
                values.Add(ws.Rows[0].Cells[i].Value as string);
            }

            return values;
        }


        public void Dispose()
        { }
    }
}
