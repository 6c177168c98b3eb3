/*
 * Creates one contact record per address listed in a serial-letter data source and attaches the
 * letter to each contact through the DMS controller. Start deserializes the configuration, checks
 * that the template and data source files exist and that contacts are enabled, then picks one of
 * three DMS modes. The modes are a single zip of template and data registered once as a serial
 * document, a separate zip of template plus a one-row CSV added per contact, or the template
 * itself registered as a serial document. Each loop checks Aborted, which Cancel or a Sending
 * handler sets. Start always ends by raising Complete, even after a logged failure.
 */
namespace Gardatra.BririZa.Serialletter
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.IO;
  using System.Linq;

  using Gardatra.BririZa.Serialletter.Events;
  using Gardatra.BririZa.Serialletter.Helper;
  using Gardatra.APUtil.Helper;
  using ValnoRo;
  using ValnoRo.Database.Data;
  using ValnoRo.Database.Interfaces;
  using ValnoRo.Database.Interfaces.Data;
  using ValnoRo.Database.Schema;
  using ValnoRo.DocumentManagement;
  using ValnoRo.DocumentManagement.Interfaces;
  using ValnoRo.UserManagement;

  using Ionic.Zip;

  public class Creator
  {
    /// <summary>
    /// Raised once by Start after processing, including when an exception was caught and logged.
    /// </summary>
    public event EventHandler Complete;

    /// <summary>
    /// Raised with index and count 0 before processing starts, then after each address or row. A
    /// handler may set Aborted on the arguments to stop the run.
    /// </summary>
    public event EventHandler<SendEventArgs> Sending;

    #region Properties

    /// <summary>
    /// Resolved once in the constructor and shared by all three document modes.
    /// </summary>
    private IDmsController DmsController { get; set; }

    /// <summary>
    /// Set by Cancel and never reset to false, so a cancelled instance stops any later Start at the
    /// first loop iteration.
    /// </summary>
    public bool Aborted { get; private set; }

    #endregion

    public Creator()
    {
      Aborted = false;
      DmsController = GardatraMain.Container.ResolveType<IDmsController>();
    }


    #region Private Methods

    /// <summary>
    /// Does nothing when the file is missing, and silently ignores any failure to delete it.
    /// </summary>
    private void DeleteDocument(string fileName)
    {
      if (File.Exists(fileName))
      {
        try
        {
          // Clears attributes such as read-only first, since File.Delete fails on read-only files.
          File.SetAttributes(fileName, FileAttributes.Normal);
          File.Delete(fileName);
        }
        catch (Exception)
        {
        }
      }
    }

    #region Adress Processing

    public delegate void SerialLetterErrorEventHandler(string msg);

    /// <summary>
    /// Get a list of address ids which are defined in the datasource.
    /// </summary>
    /// <param name="currentConfig">Configuration of seriel letter</param>
    /// <returns>List with adress ids which are defined in the data source</returns>
    private List<int> GetAddresses(SerialLetterConfig currentConfig)
    {
      var addressList = new List<int>();
      using (DocReader docReader = DocReader.ReadFrom(currentConfig.DocumentDataSource))
      {
        using (DataTable datatable = docReader.CreateDataTable(true))
        {
          // Keeps only Id values that are string or int, so DBNull and other types are skipped. A
          // non-numeric string throws FormatException, which ends the run through Start's catch.
          addressList.AddRange(datatable.Rows.Cast<DataRow>().Select(row => row["Id"]).Where(value => value is string || value is int).Select(value => Convert.ToInt32(value)));
        }
      }

      return addressList;
    }

    /// <summary>
    /// Start the generation of the documents based on csv file.
    /// </summary>
    public void Start(string fileName, string configString)
    {
      // Declared outside the try so both paths are known to the cleanup at the end of the block.
      string dotDocument = null;
      string docDocument = null;
      try
      {
        SerialLetterConfig currentConfig = Serializer<SerialLetterConfig>.LoadFromString(configString);
        dotDocument = fileName;
        docDocument = currentConfig.DocumentDataSource;
        // When any check fails, no contacts are created, but the cleanup below still deletes the
        // data source.
        if (File.Exists(dotDocument) && File.Exists(docDocument) && currentConfig.UseContact)
        {
          string tempPath = Path.Combine(Path.GetTempPath(), @"gardatra\SerialLetter");
          if (!Directory.Exists(tempPath))
          {
            Directory.CreateDirectory(tempPath);
          }

          // fileName is reused as a unique extensionless base path, and each mode appends its own
          // extension to it.
          fileName = string.Format(@"{0}\{1}", tempPath, Guid.NewGuid());

          OnSending(dotDocument, docDocument, 0, 0);

          IDatabaseSchema databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
          TableInfo tableInfoContacts = databaseSchema.GetTableByName(@",CONTACTS");
          // Field that stores the document reference on each contact, passed to every DMS
          // registration call.
          FieldInfo fieldInfo = databaseSchema.GetFieldByLogicalName(tableInfoContacts, @",DOCUMENTREF1");

          IDmsSettings settings = DmsController.GetSettings();
          // If the setting matches none of the three modes, nothing is generated.
          if (settings.OptionsContact.SerialLetterDocument == OptionsContactDocument.SerielletterContactDocumentOption.FullCompressedDocument)
          {
            using (ZipFile zipFile = new ZipFile())
            {
              // An empty archive directory places both files at the root of the zip.
              zipFile.AddFile(docDocument, string.Empty);
              zipFile.AddFile(dotDocument, string.Empty);
              string zipDocument = string.Format("{0}.slz", fileName);
              zipFile.Save(zipDocument);

              // The zip is registered once, and each contact then gets its own reference to it
              // through AddSerialDocument.
              DmsController.InitSerialDocument(zipDocument, fieldInfo);
              var addressIdList = GetAddresses(currentConfig);
              int index = 0;
              // One timestamp is shared by every contact created in this run.
              DateTime createDateTime = DateTime.Now;
              // Only this mode filters out inactive addresses.
              RemoveAddressesIfInactive(ref addressIdList);
              foreach (int addressId in addressIdList)
              {
                if (Aborted)
                {
                  break;
                }

                int contactId = AddContact(currentConfig, addressId, createDateTime);
                // AddContact returns 0 on failure, so that address gets no document but still
                // counts toward progress.
                if (contactId != 0)
                {
                  string docRef = DmsController.AddSerialDocument(contactId);
                  UpdateContact(contactId, docRef);
                }

                // Post-increment reports the previous index, so for 3 addresses the reports are 0,
                // 1 and 2 of 3.
                OnSending(dotDocument, docDocument, index++, addressIdList.Count);
              }

              DmsController.FinishSerialDocument();
              // The DMS has finished with the serial document, so the temporary zip can be
              // removed.
              DeleteDocument(zipDocument);
            }
          }
          else if (settings.OptionsContact.SerialLetterDocument == OptionsContactDocument.SerielletterContactDocumentOption.SingleCompressedDocument)
          {
            using (DocReader docReader = DocReader.ReadFrom(docDocument))
            {
              using (DataTable dataTable = docReader.CreateDataTable(false))
              {
                int i = 0;
                string zipDocument = null;
                // Bulk mode stays on for the whole loop and is switched off in finally, even when
                // a row throws.
                DmsController.BulkOperation = true;
                DateTime createDateTime = DateTime.Now;
                try
                {
                  foreach (DataRow row in dataTable.Rows)
                  {
                    if (Aborted)
                    {
                      break;
                    }

                    // Every row reuses the same CSV path, so the previous row's file is deleted
                    // before writing.
                    string csvFile = string.Format("{0}.csv", fileName);
                    DeleteDocument(csvFile);
                    // Writes the data table to the CSV, passing the current row index i.
                    docReader.WriteDataTable(csvFile, dataTable, i);
                    using (ZipFile zipFile = new ZipFile())
                    {
                      zipFile.AddFile(csvFile, string.Empty);
                      zipFile.AddFile(dotDocument, string.Empty);

                      zipDocument = string.Format("{0}.rdz", fileName);

                      DeleteDocument(zipDocument);
                      zipFile.Save(zipDocument);

                      // Unlike GetAddresses, every row's Id is converted here. A value that cannot
                      // be converted leaves the loop, runs finally and ends in Start's catch.
                      int addressId = Convert.ToInt32(row["Id"]);
                      int contactId = AddContact(currentConfig, addressId, createDateTime);
                      if (contactId != 0)
                      {
                        string docRef = DmsController.AddFile("SB", zipDocument, fieldInfo, ExternalDocumentOption.PushToBottom, contactId, "");
                        UpdateContact(contactId, docRef);
                      }

                      // Each row's zip is removed once the DMS has stored it.
                      DeleteDocument(zipDocument);
                    }

                    OnSending(dotDocument, docDocument, i++, dataTable.Rows.Count);
                  }
                }
                finally
                {
                  DmsController.BulkOperation = false;
                }
                // Removes the last zip path again after the loop; DeleteDocument makes this
                // harmless if the file is gone.
                DeleteDocument(zipDocument);
              }
            }
          }
          else if (settings.OptionsContact.SerialLetterDocument == OptionsContactDocument.SerielletterContactDocumentOption.SingleDraftDocument)
          {
            var addressIdList = GetAddresses(currentConfig);

            // The template file itself is registered, with no zip and no data attached.
            DmsController.InitSerialDocument(dotDocument, fieldInfo);
            int index = 0;
            DateTime createDateTime = DateTime.Now;
            foreach (int addressId in addressIdList)
            {
              if (Aborted)
              {
                break;
              }

              int contactId = AddContact(currentConfig, addressId, createDateTime);
              if (contactId != 0)
              {
                string docRef = DmsController.AddSerialDocument(contactId);
                UpdateContact(contactId, docRef);
              }

              OnSending(dotDocument, docDocument, index++, addressIdList.Count);
            }

            DmsController.FinishSerialDocument();
          }
        }

        // The template is deleted only for Word documents, while the data source is deleted in
        // every case where no exception occurred.
        if (currentConfig.DocumentType == SerialLetterConfig.MainDocumentType.MSWordDocument)
        {
          DeleteDocument(dotDocument);
        }
        DeleteDocument(docDocument);
      }
      catch (Exception ex)
      {
        // The failure is only logged, and control falls through to OnComplete.
        GardatraMain.Logger.Error(this, ex);
      }

      OnComplete();
    }

    /// <summary>
    /// Acts only when the serial-letter scope for ADDRESSES is inactive. If the locked-address
    /// result is not a List&lt;int&gt;, the cast yields null and the list is left unchanged.
    /// </summary>
    private static void RemoveAddressesIfInactive(ref List<int> addressIdList)
    {
      var blockingService = GardatraMain.Container.ResolveType<IBlockingInfo>();
      if (blockingService.IsInactive(ValnoRo.Database.BusinessObjects.Data.InactiveScope.SerialLetter, "ADDRESSES", null))
      {
        var blockedAddressIdList = blockingService.GetAllAddressesWithLockFlag(ValnoRo.Database.BusinessObjects.Schema.FieldMemberShipExt.BlockingInactiveRecord) as List<int>;
        if(blockedAddressIdList != null)
        {
          // Except is set-based and also removes duplicates, so [5, 7, 5] minus [7] gives [5].
          addressIdList = addressIdList.Except(blockedAddressIdList).ToList();
        }
      }
    }

    #endregion

    #region Doc Processing

    /// <summary>
    /// Update an existing contact to link to the imported seriel letter.
    /// </summary>
    /// <param name="contactId">Existing contact in database</param>
    /// <param name="documentRef">Document text to link</param>
    private void UpdateContact(int contactId, string documentRef)
    {
      try
      {
        // A missing contact causes an exception, which is caught and logged, so the document
        // reference is then simply not stored.
        Contact contact = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Contact>(contactId);
        // NotifyOnly is used for the commit and set back to None after it.
        contact.IgnoreOptions = ValnoRo.Database.BusinessObjects.Schema.IgnoreDynamicClassOptions.NotifyOnly;
        contact.SetMemberValue("DOCUMENTREF1", documentRef);
        ((DevExpress.Xpo.UnitOfWork)contact.Session).CommitChanges();
        contact.IgnoreOptions = ValnoRo.Database.BusinessObjects.Schema.IgnoreDynamicClassOptions.None;
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error(this, ex);
      }
    }

    /// <summary>
    /// Add a new new seriel letter document to the already existing contact.
    /// </summary>
    /// <param name="config">Configuration based on the seriel letter template config string</param>
    /// <param name="addressId">adress id to which the template should be attached.</param>
    /// <param name="createDateTime">Common datetime for processing.</param>
    private int AddContact(SerialLetterConfig config, int addressId, DateTime createDateTime)
    {
      try
      {
        IUserManagement userManagement = GardatraMain.Container.ResolveType<IUserManagement>();
        // The parent lookup below assumes that the contact returned by the configuration lives in
        // a nested unit of work.
        Contact contact = config.GetContact();
        contact.IgnoreOptions = ValnoRo.Database.BusinessObjects.Schema.IgnoreDynamicClassOptions.NotifyOnly;

        contact.SetMemberValue("DATECREATE", createDateTime);
        contact.SetMemberValue("DATEMODIFIED", createDateTime);

        // The placeholder text in CREATEDBY is replaced by the current user's short name, and any
        // other value is kept.
        if (string.CompareOrdinal(contact.GetMemberValue<string>("CREATEDBY"), "$CurUserShortName$") == 0)
        {
          contact.SetMemberValue("CREATEDBY", userManagement.CurrentUser.Shortname);
        }

        // SUPERID links the new contact to its address.
        contact.SetMemberValue("SUPERID", addressId);
        ((DevExpress.Xpo.UnitOfWork)contact.Session).CommitChanges();

        // Committing the nested unit of work only moves the changes to its parent. The parent copy
        // is fetched before the nested session is disposed, and committing the parent persists it
        // so it gets a stored ID.
        Contact storedContact = ((DevExpress.Xpo.NestedUnitOfWork)contact.Session).GetParentObject<Contact>(contact);
        contact.Session.Dispose();
        ((DevExpress.Xpo.UnitOfWork)storedContact.Session).CommitChanges();
        storedContact.IgnoreOptions = ValnoRo.Database.BusinessObjects.Schema.IgnoreDynamicClassOptions.None;
        return storedContact.ID;
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error(this, ex);
      }

      // 0 tells callers that no contact was created.
      return 0;
    }

    #endregion

    /// <summary>
    /// Cancel the generation of the document.
    /// </summary>
    public void Cancel()
    {
      // Only sets the flag, so processing stops at the next loop check and not in the middle of an
      // address.
      Aborted = true;
    }

    /// <summary>
    /// Generate the event for an sending action.
    /// </summary>
    private void OnSending(string dotDocument, string docDocument, int index, int count)
    {
      // With no subscribers no arguments are built, and cancellation through the event is
      // impossible.
      if (Sending != null)
      {
        // Passes the current Aborted state, so handlers can see a cancellation that is already
        // pending.
        SendEventArgs e = new SendEventArgs(dotDocument, docDocument, Aborted, index, count);
        Sending(this, e);
        if (e.Aborted)
        {
          Cancel();
        }
      }
    }

    /// <summary>
    /// Generate the event for an complete action.
    /// </summary>
    public void OnComplete()
    {
      // Public, so callers may raise Complete themselves outside of Start.
      if (Complete != null)
      {
        Complete(this, EventArgs.Empty);
      }
    }

    #endregion
  }
}
