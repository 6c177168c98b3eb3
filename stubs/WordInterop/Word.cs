// Stand-in for the Word interop assembly (Word automation; Word itself is not here): the members 006 calls.
// It plays Word plainly: a document is its text (a .docx its paragraphs, a merge field «NAME»), the mail merge
// reads the CSV data source it is handed and renders the document once per record, SaveAs writes the text.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Word
{
    public enum WdDefaultFilePath
    {
        wdDocumentsPath = 0,
        wdPicturesPath = 1,
        wdUserTemplatesPath = 2,
        wdWorkgroupTemplatesPath = 3
    }

    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatXMLDocument = 12
    }

    public enum WdMailMergeMainDocType
    {
        wdNotAMergeDocument = -1,
        wdFormLetters = 0
    }

    public enum WdMailMergeDestination
    {
        wdSendToNewDocument = 0,
        wdSendToPrinter = 1,
        wdSendToEmail = 2
    }

    public interface Options
    {
        string get_DefaultFilePath(WdDefaultFilePath path);
    }

    public interface MailMergeFields
    {
        int Count { get; }
    }

    public interface MailMerge
    {
        WdMailMergeMainDocType MainDocumentType { get; set; }
        WdMailMergeDestination Destination { get; set; }
        bool SuppressBlankLines { get; set; }
        string MailAddressFieldName { get; set; }
        string MailSubject { get; set; }
        int ViewMailMergeFieldCodes { get; set; }
        MailMergeFields Fields { get; }
        void OpenDataSource(string name, ref object format, ref object confirmConversions, ref object readOnly, ref object linkToSource,
            ref object addToRecentFiles, ref object passwordDocument, ref object passwordTemplate, ref object revert,
            ref object writePasswordDocument, ref object writePasswordTemplate, ref object connection, ref object sqlStatement);
        void Execute(ref object pause);
    }

    public interface Document
    {
        MailMerge MailMerge { get; }
        void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password, ref object addToRecentFiles,
            ref object writePassword, ref object readOnlyRecommended, ref object embedTrueTypeFonts, ref object saveNativePictureFormat,
            ref object saveFormsData, ref object saveAsAOCELetter);
    }

    public interface Documents
    {
        Document Open(ref object fileName, ref object confirmConversions, ref object readOnly, ref object addToRecentFiles,
            ref object passwordDocument, ref object passwordTemplate, ref object revert, ref object writePasswordDocument,
            ref object writePasswordTemplate, ref object format, ref object encoding, ref object visible);
        Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible);
    }

    public interface _Application
    {
        Options Options { get; }
        Documents Documents { get; }
        bool Visible { get; set; }
        void Activate();
        void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument);
    }

    /// <summary>The Word application: its options, its open documents.</summary>
    public class ApplicationClass : _Application
    {
        private readonly WordDocuments _documents = new WordDocuments();

        public Options Options { get; } = new WordOptions();
        public Documents Documents => _documents;
        public bool Visible { get; set; }
        /// <summary>
        /// Does nothing in this stub, where Word would activate its application window.
        /// </summary>
        public void Activate() { }

        /// <summary>Closes the documents without saving them.</summary>
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) => _documents.Items.Clear();
    }

    internal class WordOptions : Options
    {
        /// <summary>The user's templates folder (Word keeps it in the application data folder and makes it at setup); no workgroup folder is set.</summary>
        public string get_DefaultFilePath(WdDefaultFilePath path)
        {
            switch (path)
            {
                case WdDefaultFilePath.wdUserTemplatesPath:
                    // This stub returns the fixed default folder and creates it when missing. Word
                    // returns the user templates path set in its options.
                    return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Templates")).FullName;
                case WdDefaultFilePath.wdDocumentsPath:
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                default:
                    // The pictures and workgroup paths give an empty string in this stub. Word
                    // returns the paths set in its options.
                    return "";
            }
        }
    }

    internal class WordDocuments : Documents
    {
        internal readonly List<WordDocument> Items = new List<WordDocument>();

        /// <summary>
        /// Every argument but the file name is ignored here (read-only, format, encoding, visible,
        /// passwords). The file is read as text by Read instead of being opened by Word.
        /// </summary>
        public Document Open(ref object fileName, ref object confirmConversions, ref object readOnly, ref object addToRecentFiles,
            ref object passwordDocument, ref object passwordTemplate, ref object revert, ref object writePasswordDocument,
            ref object writePasswordTemplate, ref object format, ref object encoding, ref object visible) =>
            Add(new WordDocument(this, WordDocument.Read((string)fileName)) { FullName = Path.GetFullPath((string)fileName) });

        /// <summary>A new document on the template: its text, not yet saved.</summary>
        public Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible) =>
            Add(new WordDocument(this, template is string file && file.Length > 0 ? WordDocument.Read(file) : ""));

        internal WordDocument Add(WordDocument document)
        {
            Items.Add(document);
            return document;
        }
    }

    internal class WordDocument : Document
    {
        private readonly WordMailMerge _mailMerge;

        internal WordDocument(WordDocuments documents, string text)
        {
            Text = text;
            _mailMerge = new WordMailMerge(documents, this);
        }

        internal string FullName { get; set; }

        /// <summary>The text, a merge field written «NAME».</summary>
        internal string Text { get; set; }

        public MailMerge MailMerge => _mailMerge;

        /// <summary>Writes the text as it shows (merged records when the merge results are shown) where the caller says.</summary>
        public void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password, ref object addToRecentFiles,
            ref object writePassword, ref object readOnlyRecommended, ref object embedTrueTypeFonts, ref object saveNativePictureFormat,
            ref object saveFormsData, ref object saveAsAOCELetter)
        {
            FullName = Path.GetFullPath((string)fileName);
            // The file format and every other argument are ignored. The text is always written as
            // UTF-8 plain text, whereas Word writes the requested format, such as a .docx for
            // wdFormatXMLDocument.
            File.WriteAllText(FullName, _mailMerge.ShowsResults ? _mailMerge.Render() : Text, Encoding.UTF8);
        }

        /// <summary>A document's text: a .docx/.dotx its paragraphs with MERGEFIELDs as «NAME», any other file as text.</summary>
        internal static string Read(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                if (stream.ReadByte() != 'P' || stream.ReadByte() != 'K')
                {
                    stream.Position = 0;
                    return new StreamReader(stream, Encoding.Default, true).ReadToEnd();
                }
            }
            using (var zip = ZipFile.OpenRead(fileName))
            {
                var entry = zip.GetEntry("word/document.xml");
                if (entry == null)
                {
                    return "";
                }
                XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
                var body = XDocument.Load(entry.Open());
                return string.Join(Environment.NewLine, body.Descendants(w + "p").Select(p =>
                {
                    // A complex field's shown result (between "separate" and "end") gives way to its field.
                    var text = new StringBuilder();
                    bool result = false;
                    foreach (var e in p.Descendants())
                    {
                        if (e.Name == w + "fldChar")
                            result = (string)e.Attribute(w + "fldCharType") == "separate";
                        else if (e.Name == w + "instrText" || e.Name == w + "fldSimple")
                            text.Append(Field(e.Name == w + "fldSimple" ? (string)e.Attribute(w + "instr") : e.Value));
                        else if (e.Name == w + "t" && !result && !e.Ancestors(w + "fldSimple").Any())
                            text.Append(e.Value);
                    }
                    return text.ToString();
                }));
            }
        }

        /// <summary>
        /// Any field other than MERGEFIELD becomes an empty string, and the shown results of
        /// complex fields are dropped. Fields such as dates or page numbers therefore vanish here,
        /// where Word shows their results.
        /// </summary>
        private static string Field(string instruction)
        {
            var match = Regex.Match(instruction ?? "", @"MERGEFIELD\s+""?([^""\s]+)");
            return match.Success ? "«" + match.Groups[1].Value + "»" : "";
        }
    }

    internal class WordMailMerge : MailMerge
    {
        private readonly WordDocuments _documents;
        private readonly WordDocument _document;
        private List<string> _columns = new List<string>();
        private readonly List<string[]> _records = new List<string[]>();

        internal WordMailMerge(WordDocuments documents, WordDocument document)
        {
            _documents = documents;
            _document = document;
        }

        public WdMailMergeMainDocType MainDocumentType { get; set; } = WdMailMergeMainDocType.wdNotAMergeDocument;
        public WdMailMergeDestination Destination { get; set; }
        public bool SuppressBlankLines { get; set; }
        public string MailAddressFieldName { get; set; }
        public string MailSubject { get; set; }

        /// <summary>1 shows the field codes, 0 the merged records.</summary>
        public int ViewMailMergeFieldCodes { get; set; } = 1;

        /// <summary>The merge fields of the main document.</summary>
        public MailMergeFields Fields => new WordMailMergeFields(Regex.Matches(_document.Text, "«([^»]+)»").Count);

        internal bool ShowsResults => ViewMailMergeFieldCodes == 0 && _records.Count > 0;

        /// <summary>Reads the data source: a CSV file, its first row the field names (';', ',' or tab between the values).</summary>
        public void OpenDataSource(string name, ref object format, ref object confirmConversions, ref object readOnly, ref object linkToSource,
            ref object addToRecentFiles, ref object passwordDocument, ref object passwordTemplate, ref object revert,
            ref object writePasswordDocument, ref object writePasswordTemplate, ref object connection, ref object sqlStatement)
        {
            // Only a delimited text file is read, and blank lines are dropped. The connection, SQL
            // statement, format and other arguments are ignored, whereas Word can open other data
            // sources through them.
            var lines = File.ReadAllLines(name, Encoding.Default).Where(l => l.Length > 0).ToList();
            char separator = lines.Count == 0 ? ';' : new[] { ';', '\t', ',' }.OrderByDescending(c => lines[0].Count(x => x == c)).First();
            _records.Clear();
            _columns = lines.Count == 0 ? new List<string>() : Split(lines[0], separator).ToList();
            _records.AddRange(lines.Skip(1).Select(l => Split(l, separator)));
        }

        /// <summary>Merges into a new document (for e-mail, one message a record, each beginning with its address and subject).</summary>
        public void Execute(ref object pause) => _documents.Add(new WordDocument(_documents, Render()));

        /// <summary>The main document once per record, the fields filled in, a form feed between the records.</summary>
        internal string Render() => string.Join("\f", _records.Select(record =>
        {
            string Value(string field)
            {
                int index = _columns.FindIndex(c => string.Equals(c, field, StringComparison.OrdinalIgnoreCase));
                return index >= 0 && index < record.Length ? record[index] : "";
            }
            string text = Regex.Replace(_document.Text, "«([^»]+)»", m => Value(m.Groups[1].Value));
            if (SuppressBlankLines)
            {
                // Every blank line is removed, including ones already blank in the main document.
                // Word suppresses only lines left empty by empty merge fields.
                text = string.Join(Environment.NewLine, text.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Where(l => l.Trim().Length > 0));
            }
            // For e-mail, the address and subject are only written as headers into the merged
            // text, and a printer destination also just yields a new document. Word sends the
            // messages or prints them.
            return Destination == WdMailMergeDestination.wdSendToEmail ? "An: " + Value(MailAddressFieldName) + Environment.NewLine + "Betreff: " + MailSubject + Environment.NewLine + text : text;
        }));

        /// <summary>One CSV line; a value in double quotes may hold the separator and doubled quotes.</summary>
        private static string[] Split(string line, char separator)
        {
            var values = new List<string>();
            var value = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                {
                    value.Append('"');
                    i++;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == separator && !quoted)
                {
                    values.Add(value.ToString());
                    value.Clear();
                }
                else
                {
                    value.Append(c);
                }
            }
            values.Add(value.ToString());
            return values.ToArray();
        }
    }

    internal class WordMailMergeFields : MailMergeFields
    {
        internal WordMailMergeFields(int count)
        {
            Count = count;
        }

        public int Count { get; }
    }
}
