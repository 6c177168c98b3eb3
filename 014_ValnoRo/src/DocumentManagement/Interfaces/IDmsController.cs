using System;
using System.IO;
using System.Windows.Forms;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.DocumentManagement.Classes;
using ValnoRo.DocumentManagement.Events;

namespace ValnoRo.DocumentManagement.Interfaces
{
    /// <summary>
    /// This is the interface for the Document Management System (DMS) in GARDATRA. 
    /// It's implemented on an IDmsAddIn interface by the several DmsProvider, inside of FileBound System or EasySolutions DMS.
    /// A newly created Provider must support this interface. O of DmsController 
    /// there are static an instance implementations for this interface that wrap the IDmsAddIn
    /// interface.
    /// </summary>
    public interface IDmsController
    {
        /// <summary>
        /// This flag shows if the Dms is active or not
        /// </summary>
        bool IsDmsActive { get; }

        /// <summary>
        /// This flag shows if the current DMS ist the GARDATRA DMS
        /// </summary>
        bool IsGardatraDmsActive { get; }

        /// <summary>
        /// Every AddDocument overload returns a string, and OpenDocument, GetDocumentStream and
        /// DeleteDocument take a string documentDescriptor. The field is given either as a
        /// FieldInfo or by its numeric id.
        /// </summary>
        string AddDocument(string documentType, FieldInfo documentField, int recordId, string descriptionMessage);

        // Keep the following signature because of the usage in VSTO and other addins ##
        string AddDocument(string documentType, FieldInfo documentField, ReadOnlyDynamicClass singleRecordObject, string descriptionMessage);

        /// <summary>
        /// Same operation as the FieldInfo overload, with the field given by its numeric id.
        /// </summary>
        string AddDocument(string documentType, int documentFieldId, int recordId, string descriptionMessage);

        // Keep the following signature because of the usage in VSTO and other addins ##
        string AddDocument(string documentType, int documentFieldId, ReadOnlyDynamicClass singleRecordObject, string descriptionMessage);

        /// <summary>
        /// This overload takes the record from the current view data instead of a record id or a
        /// single record object.
        /// </summary>
        string AddDocument(string documentType, int documentFieldId, ICurrentViewData currentViewData, string descriptionMessage);


        /// <summary>
        /// AddFile variants name an existing file. externalDocOption is passed with each call and
        /// is not kept between calls.
        /// </summary>
        string AddFile(string documentType, string fileName, FieldInfo documentField, ExternalDocumentOption externalDocOption, int recordId, string descriptionMessage);

        /// <summary>
        /// The record is given as a ReadOnlyDynamicClass instead of an id.
        /// </summary>
        string AddFile(string documentType, string fileName, FieldInfo documentField, ExternalDocumentOption externalDocOption, ReadOnlyDynamicClass singleRecordObject, string descriptionMessage);

        /// <summary>
        /// The field is given by its id and the record by its id.
        /// </summary>
        string AddFile(string documentType, string fileName, int documentFieldId, ExternalDocumentOption externalDocOption, int recordId, string descriptionMessage);

        // Warning : Do NOT! remove the following signatures, it uses in other gardatra products ##
        string AddFile(string documentType, string fileName, int documentFieldId, ExternalDocumentOption externalDocOption, ReadOnlyDynamicClass singleRecordObject, string descriptionMessage);

        /// <summary>
        /// The record is taken from the current view data.
        /// </summary>
        string AddFile(string documentType, string fileName, int documentFieldId, ExternalDocumentOption externalDocOption, ICurrentViewData currentViewData, string descriptionMessage);

        /// <summary>
        /// The only AddFile overload that takes the content as a Stream. fileName is passed
        /// alongside it, and no ExternalDocumentOption is given.
        /// </summary>
        string AddFile(string documentType, string fileName, Stream fileStream, FieldInfo documentField, ReadOnlyDynamicClass singleRecordObject, string descriptionMessage);

        /// <summary>
        /// OpenDocument, GetDocumentStream, GetDocumentFileName and GetDocumentItem all look a
        /// document up by the descriptor string.
        /// </summary>
        void OpenDocument(string documentDescriptor);

        /// <summary>
        /// The caller receives the returned Stream. This contract does not say who disposes it.
        /// </summary>
        Stream GetDocumentStream(string documentDescriptor);

        /// <summary>
        /// Takes the same descriptor as OpenDocument.
        /// </summary>
        string GetDocumentFileName(string documentDescriptor);

        /// <summary>
        /// The field is needed along with the descriptor. The returned flag reports whether the
        /// delete went through.
        /// </summary>
        bool DeleteDocument(FieldInfo FieldInfo, string documentDescriptor);

        /// <summary>
        /// Writes newValue to the database field of the record that holds documentDescriptor.
        /// </summary>
        void UpdateDatabaseValueByDocumentDescriptor(FieldInfo fieldInfo, string documentDescriptor, string newValue);

        /// <summary>
        /// Same as above, but the record is found by its id instead of its descriptor.
        /// </summary>
        void UpdateDatabaseValueByID(FieldInfo fieldInfo, int id, string newValue);

        //Notwendig um den DocumentDescriptor beim Schreiben in DB an NEO zu übergeben
        DocumentItem GetDocumentItem(string documentDescriptor);

        /// <summary>
        /// Shows the config dialog of the DMS
        /// </summary>
        void ShowProviderConfigDialog();

        /// <summary>
        /// Updates the DMS provider
        /// </summary>
        void UpdateProvider();

        /// <summary>
        /// Returns the search of the active provider.
        /// </summary>
        IDmsSearch GetActiveSearch();

        /// <summary>
        /// Returns the settings of the active DMS. SettingsChanged is the notification to call
        /// after they change.
        /// </summary>
        IDmsSettings GetSettings();

        /// <summary>
        /// Is called when the dms settings are changed.
        /// </summary>
        void SettingsChanged();

        /// <summary>
        /// Tests if the given record should handled by DMS. This is a record directly linked to a dms entry.
        /// </summary>
        /// <param name="docType">To be handled DMS document type</param>
        /// <param name="fileName">to be imported filename </param>
        /// <returns>If handled <see cref="true"/></returns>
        bool DmsActive(string docType, out string fileName);

        /// <summary>
        /// Adds a pending document to be processed. Each not linked dropped file in DMS is handled here.
        /// </summary>
        /// <param name="fileName">Filename for GardatraDMS</param>
        /// <param name="documentField">Field the file is linked to</param>
        /// <param name="processName">Configurated name for the process or null</param>
        /// <param name="recordId">Id of the record (if known) or -1</param>
        /// <param name="callBack">OnPendingDocumentFinishedCallback id not null </param>
        /// <returns>True id database processing done</returns>
        bool AddPendingDocument(string fileName, FieldInfo documentField, string processName, int recordId, OnPendigDocumentFinishedHandler callBack);


        /// <summary>
        /// Adds a document to the current contact
        /// </summary>
        /// <param name="fileName">Path and Filename to the document.</param>
        /// <param name="processName">Configurated name of a processs or null</param>
        /// <param name="documentType">Name of the document type. Case sensitive!</param>
        /// <param name="contactType">Name of a contact type ( this could be the contactTemplate name also) case sensitive!</param>
        /// <param name="adrId">Id of the Gardatra Address inside of the document is linked to. </param>
        /// <param name="contactTemplate">Default values as a field/ROD</param>
        /// <param name="descriptionMessage">Description for the user</param>
        /// <param name="canShowDialog">True when the protocol dialog could be show (<see cref="ValnoRo.Database.Interfaces.IcobraBlockingMode"/>.CanTakeFocus will be satisfied)</param>
        /// <returns>True when successfully</returns>
        bool AddDocumentWithContact(string fileName, string processName, string documentType, string contactType, int adrId, Contact contactTemplate, string descriptionMessage, bool canShowDialog);

        /// <summary>
        /// Same as the overload above, but takes a plain contactNote string where the other takes a
        /// Contact template.
        /// </summary>
        bool AddDocumentWithContact(string fileName, string processName, string documentType, string contactType, string contactNote, int adrId, string descriptionMessage, bool canShowDialog);

        /// <summary>
        /// Signals the end of pending-document processing, as a counterpart to AddPendingDocument.
        /// </summary>
        void PendingDocumentFinished();

        /// <summary>
        /// This will be called when a dralt/pending document is finished.
        /// </summary>
        /// <param name="key">The key from DMS First step </param>
        /// <param name="fileName">The filename the user was selected</param>
        void FileIsFinished(string key, string fileName);

        /// <summary>
        /// Bulk mode flag. A caller that sets it to true is expected to reset it after the batch.
        /// </summary>
        bool BulkOperation { get; set; }
        /// <summary>
        /// Returns the last created contact id. This is used for serial letters
        /// </summary>
        /// <returns>Zero for not exist</returns>
        int GetLastCreatedContactId();

        /// <summary>
        /// Writes the document held in documentField of currentRecord, reached through route, to
        /// fileName. It returns a string.
        /// </summary>
        string SaveDocumentToFile(ReadOnlyDynamicClass currentRecord, FieldInfo documentField, RelationRoute route, string fileName);

        /// <summary>
        /// Serial documents follow a sequence: call InitSerialDocument once, then AddSerialDocument
        /// for each contact, then FinishSerialDocument.
        /// </summary>
        bool InitSerialDocument(string fileName, FieldInfo documentField);

        /// <summary>
        /// Call only between InitSerialDocument and FinishSerialDocument. contactId identifies the
        /// contact for this letter.
        /// </summary>
        string AddSerialDocument(int contactId);

        /// <summary>
        /// Closes the serial sequence started by InitSerialDocument.
        /// </summary>
        bool FinishSerialDocument();

        /// <summary>
        /// Watches fileName for a serial letter document tagged with documentTag.
        /// </summary>
        void WatchForSerialLetterDocument(string fileName, string documentTag);

        /// <summary>
        /// The address id tied to the watched serial letter document.
        /// </summary>
        int SerialLetterDocumentAdrId { get; }

        /// <summary>
        /// Multi-letter documents use the same Init, Add, Finish order as serial documents.
        /// includeContactDocument is fixed at Init.
        /// </summary>
        bool InitMultiLetterDocument(string fileName, FieldInfo documentField, bool includeContactDocument);
        
        /// <summary>
        /// isContact tells whether recordId is a contact id or a record id of the field's table.
        /// </summary>
        string AddMultiLetterDocument(int recordId, bool isContact);
        
        /// <summary>
        /// Closes the sequence started by InitMultiLetterDocument.
        /// </summary>
        bool FinishMultiLetterDocument();

        /// <summary>
        /// Entry point for moving the older desktop DMS to the current version. See IDmsUpgrade.
        /// </summary>
        IDmsUpgrade GetDmsUpgradeInfo();

        /// <summary>
        /// Also declared on IDmsProviderController, with the same signature.
        /// </summary>
        bool SetSuggestion(FieldInfo fieldInfo);

        /// <summary>
        /// Returns the delete option as an int for the given document identifier.
        /// </summary>
        int GetDocumentDeleteOption(string docIdentifier);

        /// <summary>
        /// Raised around document deletion. Subscribers must be removed to avoid keeping the
        /// controller alive.
        /// </summary>
        event EventHandler<EventDeleteDocumentEventArgs> OnDeleteDocument;

        /// <summary>
        /// Lets subscribers supply a record id that the controller does not know.
        /// </summary>
        event EventHandler<EventRecordIdRequestedArgs> OnRecordIdRequested;

        /// <summary>
        /// When true, callers expect no dialogs. This matters for bulk and unattended runs.
        /// </summary>
        bool SuppressUserInterface { get; set; }
    
        /// <summary>
        /// Reads the picture stored in fieldInfo of the given record.
        /// </summary>
        Stream GetPictureStream(ReadOnlyDynamicClass record, FieldInfo fieldInfo);
        /// <summary>
        /// Sets the user names the controller works with. Call it before other members.
        /// </summary>
        void Init(string currentUserShortName, string currentUserLongName);
        /// <summary>
        /// Creates a pending entry for realFileName. It is finished later through FileIsFinished or
        /// PendingDocumentFinished.
        /// </summary>
        void GeneratePendingDocument(FieldInfo fieldInfo, int recordId, string realFileName, string documentType, string processName, string documentTag, string identifier);

        /// <summary>
        /// blockExecution decides whether the call waits for the watcher to stop.
        /// </summary>
        void StopFileWatcher(bool blockExecution);
        /// <summary>
        /// Counterpart to StopFileWatcher. Calls should be paired so that a stop is not left in
        /// force.
        /// </summary>
        void StartFileWatcher();
    }

    /// <summary>
    /// Called when a pending document finishes, with the field, the record and the identifier it
    /// was registered under.
    /// </summary>
    public delegate void OnPendigDocumentFinishedHandler(int fieldId, int recordId, string identifier);
}
