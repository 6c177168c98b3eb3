// Stand-in for the Word interop assembly (Word automation, not available here): the members 006 calls.
// Word is not installed on this machine, so creating the application fails as the interop does without Word.
using System;
using System.Runtime.InteropServices;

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

    /// <summary>
    /// The Word application coclass. Without Word installed its class is not registered, so
    /// creating it throws the COMException the interop throws there (REGDB_E_CLASSNOTREG).
    /// </summary>
    public class ApplicationClass : _Application
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        public ApplicationClass()
        {
            throw new COMException("Word.Application: class not registered (Word is not installed).", REGDB_E_CLASSNOTREG);
        }

        public Options Options => throw new InvalidOperationException();
        public Documents Documents => throw new InvalidOperationException();
        public bool Visible { get; set; }
        public void Activate() { }
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }
}
