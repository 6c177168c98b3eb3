/*
 * COM-visible bridge classes that let an outside caller reach the application's database and event
 * services through plain ids, names and objects. Each bridge resolves the services it needs from
 * GardatraMain.Container. The hierarchy bridge passes values to a system event and reads the
 * handlers' results back from the same parameters object. ImageBridge caches one image record in
 * Requery, and GetFieldValue and GetImage read from that cache, so Requery has to run first.
 * KeywordBridge binds the keyword manager to the current address of the given data source before
 * each keyword query.
 */
using System;

using System.ComponentModel;

using System.Runtime.InteropServices;

using System.Windows.Forms;

using ValnoRo;
using ValnoRo.APServices;

using ValnoRo.APServices.Interfaces;
using ValnoRo.APServices.Types;



using ValnoRo.Database;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;

using ValnoRo.PersonalData.Interfaces;
using ValnoRo.UnitOfWorkManagement;
using DevExpress.Xpo;

using DevExpress.Data.Filtering;
using ValnoRo.Database.BusinessObjects.Data;
using ValnoRo.Database.BusinessObjects.Schema;

using ValnoRo.Database.Classes;

using ValnoRo.GridControls.Classes;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using ValnoRo.Database.Schema;

namespace Gardatra.APUtil
{
    /// <summary>
    /// Result object handed back over COM. It carries an error code, two data source ids and the
    /// name of a required input field.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Gardatra.APUtil.UpdateResult")]
    [Guid("D2EF37E2-F73D-4689-B091-73795BF36423")]
    public class UpdateResult : IUpdateResult
    {

        /// <summary>
        /// Starts with ErrorCode 0 and both data source ids at -1. InputRequiredFieldName stays
        /// null until a caller sets it.
        /// </summary>
        public UpdateResult()
        {
            ErrorCode = 0;
            DuplicatesDataSourceId = -1;
            HierarchyDataSourceId = -1;
        }

        public int ErrorCode { get; set; }
        public int DuplicatesDataSourceId { get; set; }
        public int HierarchyDataSourceId { get; set; }
        public string InputRequiredFieldName { get; set; }
    }

    public class DatabaseUIBackBridge
    {
        /// <summary> Triggers the system event SELECT_HIERARCHY to open a hierarchy dialog form with a given address. </summary>
        /// <param name="mainAddressId">  Address Id to apply hierarchy inside. </param>
        /// <param name="filterSql">     Empty String or a valid SQL-filter string. </param>
        /// <returns> DialogResult vom Hierarchy-Dialog. If hierarchy was applied it returns OK, otherwise Cancel. </returns>
        public DialogResult ShowHierarchyBuildDialog(int mainAddressId, string filterSql)
        {
            // Abort is what comes back when any step below throws, because the catch block
            // swallows the exception and leaves this value untouched. So callers can get Abort as
            // well as OK or Cancel.
            DialogResult result = DialogResult.Abort;
            IAPEventManager manager = GardatraMain.Container.ResolveType<IAPEventManager>();
			IAPParameters parameters = manager.GetParameters();
			// Clearing removes any values left in the parameters object before ADDRESSID and
			// FILTER are set for this event.
			parameters.Clear();
			try
			{
	            parameters.SetValue("ADDRESSID", mainAddressId);
                parameters.SetValue("FILTER", filterSql);
	            // With personal data active, the changed-entries list is reset to empty before the
	            // dialog runs. After a successful run it holds only the ids that this run reports.
	            if (GardatraMain.GardatraStatusInfo.PbdActive)
	            {
                    IPersonalDataController pdc = GardatraMain.Container.ResolveType<IPersonalDataController>();
	                pdc.SetHierarchyFieldChangedByEntrys("");
	            }
	            manager.BroadcastSystemEvent(APSystemEventType.ACC_ZW_SELECT_HIERARCHY_ACTION, parameters);
    	        // The code reads RESULT and CHANGED_IDS straight after the broadcast, so the
    	        // event's handlers must have written them into the same parameters object. A
    	        // missing RESULT makes the unboxing cast throw, and the method then returns Abort.
    	        int opExitStatus = (int) parameters.GetValue("RESULT");
    	        string changedIds = (string)parameters.GetValue("CHANGED_IDS");
    	        // Only a RESULT of exactly 1 counts as applied. For example, 0 or 2 both give
    	        // Cancel, and the changed ids are then not passed on.
    	        if (opExitStatus == 1)
    	        {
                    result = DialogResult.OK;
    	            if (GardatraMain.GardatraStatusInfo.PbdActive)
    	            {
                        IPersonalDataController pdc = GardatraMain.Container.ResolveType<IPersonalDataController>();
	                    pdc.SetHierarchyFieldChangedByEntrys(changedIds);
    	            }
    	        }
    	        else
    	        {
    	            result = DialogResult.Cancel;
				}
			}
			catch (Exception)
			{
			}
	        return result;
		}		
	}

    /// <summary>
    /// Gives a COM caller read and write access to the image record attached to a data source's
    /// current record. The image is matched by SUPERID, which is the record key, and by TABLEID,
    /// which is the table type.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Gardatra.APUtil.ImageBridge")]
    [Guid("D0D5F1F3-DA16-4282-879B-130B37D9CE72")]
    public class ImageBridge : IImageBridge
    {
        private readonly IDatabaseController _databaseController;
        /// <summary>
        /// Set by Requery and read by GetFieldValue and GetImage. It stays null until Requery finds
        /// an image for the current record.
        /// </summary>
        private ImageItem _currentImage;

        public ImageBridge()
        {
            _databaseController = GardatraMain.Container.ResolveType<IDatabaseController>();
        }

        public int GetImageDataSourceId()
        {
            return 0;
        }

        public void Requery(int dataSourceId)
        {
            IGardatraDataSource imageDataSource = _databaseController.GetDataSource(dataSourceId);
            // The current record's key property value becomes the SUPERID to look up. A missing
            // data source or a missing current record clears the cache to null rather than keeping
            // the old image.
            _currentImage = imageDataSource?.CurrentRecord == null ? null : GetCurrentImage(dataSourceId, imageDataSource.CurrentRecord.GetMemberValue<int>(imageDataSource.CurrentRecord.KeyProperty));
        }

        public object GetFieldValue(string fieldName)
        {
            if (_currentImage == null)
            {
                return null;
            }

            // Leading commas are stripped, so ",IMAGEDATA" and "IMAGEDATA" select the same field.
            // A name that matches no case returns null, as does a call before Requery has found an
            // image.
            var fieldKey = fieldName.TrimStart(',');
            object value = null;

            try
            {
                switch (fieldKey)
                {
                    case "ID":
                        value = _currentImage.ID;
                        break;
                    case "CREATEDBY":
                        value = _currentImage.CREATEDBY;
                        break;
                    case "DATECREATE":
                        value = _currentImage.DateCreate;
                        break;
                    case "MODIFIEDBY":
                        value = _currentImage.MODIFIEDBY;
                        break;
                    case "DATEMODIFIED":
                        value = _currentImage.DATEMODIFIED;
                        break;
                    case "SUPERID":
                        value = _currentImage.SUPERID;
                        break;
                    case "TABLEID":
                        value = _currentImage.TABLEID;
                        break;
                    case "SYMBOL0":
                        value = _currentImage.SYMBOL0;
                        break;
                    case "SYMBOLBITMAP":
                        value = _currentImage.SYMBOLBITMAP;
                        break;
                    case "IMAGEDATA":
                        value = _currentImage.IMAGEDATA;
                        break;
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Debug("Error in Gardatra.APUtil.ImageBridge.GetFieldValue", ex);
            }

            // Values of type Image are converted to a BMP byte array, so the COM caller receives
            // bytes. Every other field value is returned unchanged.
            if (value is Image outImage)
            {
                var ms = new MemoryStream();
                outImage.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                value = ms.ToArray();
            }

            return value;
        }

        /// <summary>
        /// Same as asking for the IMAGEDATA field, including the BMP conversion for Image values.
        /// </summary>
        public object GetImage()
        {
            return GetFieldValue("IMAGEDATA");
        }

        public void RemoveImage(int dataSourceId)
        {
            try
            {
                // The image for the current record is deleted through the data source's own
                // session. The commit casts that session to UnitOfWork, and any exception is only
                // logged at debug level, never rethrown.
                var cds = _databaseController.GetDataSource(dataSourceId);
                if (cds?.CurrentRecord != null)
                {
                    var recordID = cds.CurrentRecord.GetMemberValue<int>(cds.CurrentRecord.KeyProperty);
                    var image = GetCurrentImage(dataSourceId, recordID);
                    if (image != null)
                    {
                        image.Delete();
                        ((UnitOfWork)cds.Session.InnerSession).CommitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Debug("Error in Gardatra.APUtil.ImageBridge.RemoveImage", ex);
            }
        }

        public void DuplicateImage(int dataSourceId, int sourceId, int destinationId)
        {
            // The copy is created and committed in a fresh Addresses unit of work. The source
            // image is read through the data source's session and stays unchanged. For example,
            // sourceId 5 and destinationId 9 leave the image on 5 in place and add a new image
            // with SUPERID 9 and the same data and TABLEID.
            using (var uw = GardatraMain.UnitOfWorkProvider.GetNewUnitOfWork(UnitOfWorkType.Addresses))
            {
                try
                {
                    var cds = _databaseController.GetDataSource(dataSourceId);
                    if (cds != null)
                    {
                        var image = GetCurrentImage(dataSourceId, sourceId);

                        if (image != null)
                        {
                            // MODIFIEDBY takes the source's CREATEDBY, not its MODIFIEDBY.
                            var newImage = new ImageItem(uw)
                            {
                                IMAGEDATA = image.IMAGEDATA,
                                SYMBOL0 = image.SYMBOL0,
                                SYMBOLBITMAP = image.SYMBOLBITMAP,
                                SUPERID = destinationId,
                                TABLEID = image.TABLEID,
                                CREATEDBY = image.CREATEDBY,
                                MODIFIEDBY = image.CREATEDBY,
                            };
                            // Both timestamps get the same moment, so a fresh copy shows creation
                            // and modification as equal.
                            newImage.DateCreate = newImage.DATEMODIFIED = DateTime.Now;

                            uw.CommitChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    GardatraMain.Logger.Debug("Error in Gardatra.APUtil.ImageBridge.DuplicateImage", ex);
                }
            }
        }

        /// <summary>
        /// Moves an image by changing its SUPERID from oldId to newId and committing the data
        /// source's session. When no image exists for oldId, the assignment throws inside the try
        /// block, and the call only logs.
        /// </summary>
        public void MoveImage(int dataSourceId, int oldId, int newId)
        {
            try
            {
                var cds = _databaseController.GetDataSource(dataSourceId);
                var image = GetCurrentImage(dataSourceId, oldId);
                image.SUPERID = newId;
                ((UnitOfWork)cds.Session.InnerSession).CommitChanges();
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Debug("Error in Gardatra.APUtil.ImageBridge.MoveImage", ex);
            }
        }

        /// <summary>
        /// The data source's table name is parsed as an APTableTypeOld member, and that value is
        /// matched against TABLEID. A table name that is not a member name yields null without a
        /// query. Lookup errors are logged and also give null.
        /// </summary>
        private ImageItem GetCurrentImage(int dataSourceId, int superId)
        {
            ImageItem image = null;

            try
            {
                var dataSource = _databaseController.GetDataSource(dataSourceId);
                if (Enum.TryParse(dataSource.TableName, out APTableTypeOld tableType))
                {
                    image = dataSource.Session.InnerSession.FindObject<ImageItem>(CriteriaOperator.Parse("[SUPERID] = ? AND [TABLEID] = ?", superId, tableType));
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Debug("Error in Gardatra.APUtil.ImageBridge.GetCurrentImage", ex);
            }

            return image;
        }

        private IGardatraDataSource GetImageDataSource()
        {
            return _databaseController.GetDefaultDataSource("IMAGES") ?? _databaseController.RegisterDataSource(GardatraDatabaseType.Addresses, new DataSourceInfo("IMAGES", "SUPERID=?"), null, false);
        }
    }

    /// <summary>
    /// Exposes the keywords of the current address, and the shared keyword list, to a COM caller
    /// through the keyword manager.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Gardatra.APUtil.KeywordBridge")]
    [Guid("8376BD32-AEFC-4A65-AF4F-B0E0FDF5CF80")]
    public class KeywordBridge : IKeywordBridge
    {
        #region Gardatra var

        private IDatabaseController _databaseController;
        IKeywordManager _keywordManager;
        /// <summary>
        /// Filled once by InitKeywordContainer from the container's keyword list.
        /// </summary>
        private IList<Keyword> _keywordsContainer;
        #endregion

        #region ctor

        public KeywordBridge()
        {
            _databaseController = GardatraMain.Container.ResolveType<IDatabaseController>();
            _keywordManager = GardatraMain.Container.ResolveType<IKeywordManager>();
        }

        #endregion

        #region London API IKeywordBridge

        /// <summary>
        /// Each index-based method binds first and then rebuilds the keyword list. Count, id and
        /// name for a given index therefore come from separate queries against the same bound
        /// address.
        /// </summary>
        public int GetKeywordCount(int dataSourceId)
        {
            this.Bind(dataSourceId);
            return _keywordManager.GetKeywordsFromAddress().Count();
        }

        public int GetKeywordId(int dataSourceId, int index)
        {
            this.Bind(dataSourceId);
            // The index is zero-based into the list returned for the bound address. An index
            // outside it throws ArgumentOutOfRangeException straight to the caller, because
            // nothing here catches it.
            return _keywordManager.GetKeywordsFromAddress().ToList()[index].ID;
        }

        public string GetKeywordName(int dataSourceId, int index)
        {
            this.Bind(dataSourceId);
            var keyWord = _keywordManager.GetKeywordsFromAddress().ToList()[index];
            return _keywordManager.GetNameWithHierarchy(keyWord, true, true, false);
        }

        public string GetKeywordColumnName()
        {
            var schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            // The table and field are looked up by their comma-prefixed names. An empty string is
            // returned when the field is not found.
            var table = schema.GetTableByName(",KEYWORDLIST");
            var field = schema.GetFieldByName(table, ",Keyword");

            if (field != null)
            {
                return field.LogicalName;
            }
            return "";
        }

        public bool IsForeignGroup()
        {
            var result = false;

            // Reads ISFOREIGN from the current record of the default ADDRESSES data source.
            // Without that data source, or without that member, the result is false. Any nonzero
            // flag gives true.
            var aDs = _databaseController.GetDefaultDataSource("ADDRESSES");

            if (aDs != null)
            {
                var foreignFlag = 0;
                if (aDs.CurrentRecord.HasMember("ISFOREIGN"))
                {
                    foreignFlag = (int)aDs.CurrentRecord.GetMemberValue("ISFOREIGN");
                }

                result = foreignFlag != 0;
            }

            return result;
        }

        public int GetIdFromKeyword(int dataSourceId, string keywordName)
        {
            // Exact name match through the data source's session. It returns 0 when no keyword has
            // that name.
            var kw = _databaseController.GetDataSource(dataSourceId).Session.InnerSession.FindObject<Keyword>(CriteriaOperator.Parse("[Name] = ?", keywordName));
            return kw?.ID ?? 0;
        }

        /// <summary>
        /// Find-or-create by name. For example, calling twice with the same name creates the
        /// keyword only on the first call, and both calls return the same ID. The ID is read after
        /// the commit, once the new keyword has been saved.
        /// </summary>
        public int AddNewKeywordToContainer(int dataSourceId, string keywordName)
        {
            var ds = _databaseController.GetDataSource(dataSourceId);
            var kw = ds.Session.InnerSession.FindObject<Keyword>(CriteriaOperator.Parse("[Name] = ?", keywordName));

            if (kw == null)
            {
                kw = new Keyword(ds.Session.InnerSession) { Name = keywordName };
                ((UnitOfWork)ds.Session.InnerSession).CommitChanges();
            }

            return kw.ID;
        }

        /// <summary>
        /// Binds to the current address, adds the keyword for the current address only, then
        /// commits the data source's session. idOrName may be an int id or a string name.
        /// </summary>
        public void AddNewKeyword(int dataSourceId, object idOrName)
        {
            var ds = _databaseController.GetDataSource(dataSourceId);

            this.Bind(dataSourceId);

            this.AddNewKeyword(idOrName, AddressScope.Current);
            ((UnitOfWork)ds.Session.InnerSession).CommitChanges();
        }
        #endregion

        #region private Methods
        /// <summary>
        /// An int goes to the id overload. Any other value is cast to string, so a type that is
        /// neither int nor string throws InvalidCastException.
        /// </summary>
        private void AddNewKeyword(object idOrName, AddressScope scope)
        {
            switch (idOrName)
            {
                case int id:
                    _keywordManager.AddKeyword(id, scope);
                    break;
                default:
                    _keywordManager.AddKeyword((string)idOrName, scope);
                    break;
            }
        }

        /// <summary>
        /// Uses the same int-or-name dispatch as AddNewKeyword and returns whatever keyword the
        /// manager reports as removed.
        /// </summary>
        private Keyword RemoveKeyWord(object idOrName, AddressScope scope)
        {
            Keyword k;
            switch (idOrName)
            {
                case int id:
                    k = _keywordManager.RemoveKeyword(id, scope);
                    break;
                default:
                    k = _keywordManager.RemoveKeyword((string)idOrName, scope);
                    break;
            }

            return k;
        }

        /// <summary>
        /// Here a string is checked first and looked up by Name, and any other value is unboxed as
        /// an int key. If either keyword is not found, an ArgumentException is thrown before the
        /// manager is called.
        /// </summary>
        private void ReplaceKeywords(UnitOfWork uow, object oldIDorName, object newIDorName, AddressScope scope)
        {
            Keyword oldKeyword;
            Keyword newKeyWord;

            switch (oldIDorName)
            {
                case string s:
                    oldKeyword = uow.FindObject<Keyword>(CriteriaOperator.Parse("[Name] = ?", s));
                    break;
                default:
                    oldKeyword = uow.GetObjectByKey<Keyword>((int)oldIDorName);
                    break;
            }

            switch (newIDorName)
            {
                case string s:
                    newKeyWord = uow.FindObject<Keyword>(CriteriaOperator.Parse("[Name] = ?", s));
                    break;
                default:
                    newKeyWord = uow.GetObjectByKey<Keyword>((int)newIDorName);
                    break;
            }

            if (oldKeyword == null || newKeyWord == null)
                throw new ArgumentException("Invalid Keywordname or ID");

            _keywordManager.ReplaceKeyword(oldKeyword, newKeyWord, scope);
        }
        private void Bind(int dataSourceId)
        {
            //  Bind the key manager to the current addressrecord inside the relating datasourcfe
            var ds = _databaseController.GetDataSource(dataSourceId);
            // A current record that is not an Address throws InvalidCastException here, before the
            // manager is bound.
            var address = (Address)ds.CurrentRecord;
            _keywordManager.Bind(address);
        }
        /// <summary>
        /// Loads the container list only on the first call. Later calls keep that first list, even
        /// when they pass a different data source.
        /// </summary>
        private void InitKeywordContainer(IGardatraDataSource ds)
        {
            if (this._keywordsContainer == null)
            {
                this._keywordsContainer = _keywordManager.GetKeywordsFromContainer((UnitOfWork)ds.Session.InnerSession).ToList();
            }
        }
        #endregion

    }
}
