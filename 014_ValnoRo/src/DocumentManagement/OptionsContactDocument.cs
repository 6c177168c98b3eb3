/*
 * Serializable option set that decides, for single, multi and serial letters and for e-mail,
 * whether a contact document is added, asked for or never added, and whether the matching contact
 * dialog is shown. It also chooses the form used for serial letter documents. Serialization comes
 * from the Serializer base.
 */
using System;
using ValnoRo.Utilities;

namespace ValnoRo.DocumentManagement
{
    [Serializable]
    public class OptionsContactDocument : Serializer<OptionsContactDocument>
    {
        /// <summary>
        /// Numeric values are fixed explicitly, and 0 is each enum's default, so a new instance
        /// starts at FullCompressedDocument and AddDocument.
        /// </summary>
        public enum SerielletterContactDocumentOption
        {
            FullCompressedDocument = 0,
            SingleCompressedDocument = 1,
            SingleDraftDocument = 2,
        }

        public enum ContactDocumentOption
        {
            AddDocument = 0,
            AskForAdd = 1,
            Never = 2
        }

        public SerielletterContactDocumentOption SerialLetterDocument { get; set; }
        public ContactDocumentOption SingleLetter { get; set; }
        public ContactDocumentOption MulitLetter { get; set; }
        public ContactDocumentOption SerialLetter { get; set; }
        public ContactDocumentOption EMail { get; set; }
        public bool ShowSingleLetterContactDialog { get; set; }
        public bool ShowMultiLetterContactDialog { get; set; }
        public bool ShowSerialLetterContactDialog { get; set; }
        public bool ShowEMailContactDialog { get; set; }
    }
}
