/*
 * Exposes the program's schema, grid, settings, dialog and personal-data (Pbd) services to COM
 * callers through one class. Most methods resolve a service from GardatraMain.Container, or use
 * one of the six services resolved in the constructor, turn plain ints, strings and comma-prefixed
 * table or field names into schema objects, and return plain values. Several calls must come in
 * order because they share state: the user-attribute cache, the selection-list buffer read after
 * InitSelectionListArray, the blacklist result passed from CollectQueriedAddressesForBlackList to
 * AddCollectedAddressesToBlackList, and the copy flag set by AllPbdFieldsEmpty for
 * RemovePbdDataOnCopy. Settings go through ISettings against the system or default unit of work,
 * and per-user settings are keyed with the current user's short name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Gardatra.APUtil.Dialogs;
using Gardatra.APUtil.Helper;
using Gardatra.APUtil.Interfaces;
using Gardatra.APUtil.Properties;
using ValnoRo;
using ValnoRo.Contacts;
using ValnoRo.Database;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Database.Schema;
using ValnoRo.ExportManager.Interfaces;
using ValnoRo.Filters;
using ValnoRo.Filters.Interfaces;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.MailManager.Interfaces;
using ValnoRo.Opportunity;
using ValnoRo.PersonalData.Classes;
using ValnoRo.PersonalData.Interfaces;
using ValnoRo.ProtocolParser.Interfaces;
using ValnoRo.SelectionListManager.BusinessObjects;
using ValnoRo.SelectionListManager.Interfaces;
using ValnoRo.Settings;
using ValnoRo.Settings.Interfaces;
using ValnoRo.Settings.UserControlConfig;
using ValnoRo.Settings.UserControlConfig.BusinessObjects;
using ValnoRo.Settings.UserControlConfig.Interfaces;
using ValnoRo.Styles.Classes;
using ValnoRo.Styles.Interfaces;
using ValnoRo.TableTemplates;
using ValnoRo.Types;
using ValnoRo.UserManagement;
using ValnoRo.UserManagement.BusinessObjects;
using ValnoRo.Utilities;
using ValnoRo.Zip;
using ValnoRo.Zip.Interfaces;
using Gardatra.CommonUI.Dialogs;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using MailBee;
using MailBee.Mime;
using MailBee.Outlook;

namespace Gardatra.APUtil
{
  /// <summary>
  /// Visible to COM with an automatically generated dual class interface and a fixed ProgId, so COM
  /// clients can create it by name; its public methods therefore mostly pass ints, strings, bools
  /// and out or ref parameters.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("CD2349DA-F942-4d60-8012-E3FCE51DB33C")]
  [ProgId("Gardatra.APUtil.XpoBridge")]
  public class XpoBridge : IXpoBridge
  {
   #region member variables

    /// <summary>
    /// Bit values for the buttonsType argument of ShowMessageBox: the low four bits choose the
    /// button set, bits 0x10 to 0xF0 the icon and bits 0x100 to 0x300 the default button.
    /// MB_ICONEXCLAMATION's value 0x30 also serves as a mask in ShowMessageBoxEx.
    /// </summary>
    private const int MB_OK = 0x00000000;
    private const int MB_OKCANCEL = 0x00000001;
    private const int MB_ABORTRETRYIGNORE = 0x00000002;
    private const int MB_YESNOCANCEL = 0x00000003;
    private const int MB_YESNO = 0x00000004;
    private const int MB_RETRYCANCEL = 0x00000005;
    private const int MB_ICONHAND = 0x00000010;
    private const int MB_ICONQUESTION = 0x00000020;
    private const int MB_ICONEXCLAMATION = 0x00000030;
    private const int MB_ICONASTERISK = 0x00000040;
    private const int MB_DEFBUTTON1 = 0x00000000;
    private const int MB_DEFBUTTON2 = 0x00000100;
    private const int MB_DEFBUTTON3 = 0x00000200;
    /// <summary>
    /// Limit for ConvertToIdInFilter: when this many records or more match, the filter becomes an
    /// empty string instead of an ID list.
    /// </summary>
    private const int MAX_CUT_COPY_SUBRECORDS = 1000;
    /// <summary>
    /// Cache for the GetUserAttribute methods; null until InitUserAttributes runs, which the
    /// getters trigger lazily, and replaced on every explicit InitUserAttributes call.
    /// </summary>
    private IUserAttribute[] _userAttributes;
    /// <summary>
    /// Buffer shared by InitSelectionListArray, which clears and refills it, and the count, item
    /// and autocomplete methods, which read it; it always holds the entries of the last field that
    /// was initialized.
    /// </summary>
    private readonly List<string> _currentSelectionListItems;
    /// <summary>
    /// These services are resolved once in the constructor and reused by every call; other services
    /// are resolved per call from GardatraMain.Container.
    /// </summary>
    private readonly ISettings _dbSettings;
    private readonly IGridController _gridController;
    private readonly IDatabaseSchema _databaseSchema;
    private readonly IBlockingInfo _blockingInfo;
    private readonly IDatabaseViewModel _databaseViewModel;
    private readonly IGridControllerUI _gridControllerUi;
    /// <summary>
    /// Hand-off from CollectQueriedAddressesForBlackList to AddCollectedAddressesToBlackList, which
    /// consumes it and sets it back to null.
    /// </summary>
    private BlacklistResult _blacklistResult;
    /// <summary>
    /// Created on the first GetMandatorManagerBridge call and returned again on every later call.
    /// </summary>
    private MandatorManagerBridge _mandatorManagerBridge;
    /// <summary>
    /// Set by AllPbdFieldsEmpty and read by RemovePbdDataOnCopy when it is told not to ask; stays
    /// false until AllPbdFieldsEmpty first runs.
    /// </summary>
    private bool _copyPbdFields;

    #endregion

   #region public methods

    /// <summary>
    /// Resolves the shared services at construction, so GardatraMain.Container must already hold
    /// these registrations when a COM client creates the object.
    /// </summary>
    public XpoBridge()
    {
      _currentSelectionListItems = new List<string>();
      _dbSettings = GardatraMain.Container.ResolveType<ISettings>();
      _gridController = GardatraMain.Container.ResolveType<IGridController>();
      _databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
      _blockingInfo = GardatraMain.Container.ResolveType<IBlockingInfo>();
      _databaseViewModel = GardatraMain.Container.ResolveType<IDatabaseViewModel>();
      _gridControllerUi = GardatraMain.Container.ResolveType<IGridControllerUI>();
    }

    /// <summary>
    /// Reports whether a contact window is open for the current record of the given grid data
    /// source. Returns false when the data source is unknown, when there is no current record, or
    /// when the record's ID does not parse as an int.
    /// </summary>
    public bool IsContactDialogOpen(int dataSourceID)
    {
      var container = GardatraMain.Container;
      var contactController = container.ResolveType<IContactController>();
      DataSourceInfo adrDatasourceInfo = _gridController.GetDataSourceInfo(dataSourceID);
      if(adrDatasourceInfo != null)
      {
        GridRecordInfo info = _gridController.GetCurrentRecord(adrDatasourceInfo);
        // A null record or a null ID passes null to TryParse, which fails, so the method falls
        // through to false.
        if(int.TryParse((info == null) ? (null) : ((info.ID == null) ? (null) : (info.ID.ToString()))
                      , out var selectedID))
          return contactController.IsContactWindowOpen(selectedID);
      }
      return false;
    }

    /// <summary>
    /// Returns a table's display format in normal or single-line mode. An unknown logical name
    /// throws ArgumentException.
    /// </summary>
    public string GetDisplayFormat(string logicalName, bool singleLine)
    {
      // Wegen Syntaxanalyse in Client müssen Komma vor Tabellennamen gestrippt werden
      var dispFormatInfo
        = new XPQuery<TableInfo>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).Where(
          (t => t.LogicalName.Equals(logicalName.Replace(",",string.Empty)))).FirstOrDefault();
      // A null result means no TableInfo carries the comma-stripped logical name.
      if (dispFormatInfo == null)   
      {
        throw new ArgumentException("Table not found");
      }

      string displayFormat = null;
      if(!singleLine)
      {
        // Normal mode can contain bare line feeds, which the Regex below turns into
        // Environment.NewLine; on Windows "A\nB\r\nC" becomes "A\r\nB\r\nC".
        displayFormat = dispFormatInfo.GetDisplayFormat(TableInfo.DisplayFormatMode.Normal);

        // Only replace when no preceding "\r" occurs - otherwise we would replace a "\r\n" and get a "\r\r\n".
        displayFormat = Regex.Replace(displayFormat, "(?<!\r)\n", Environment.NewLine);
      }
      else
      {
        // Single-line mode is returned exactly as the schema produces it, without newline
        // normalisation.
        displayFormat = dispFormatInfo.GetDisplayFormat(TableInfo.DisplayFormatMode.SingleLine);
      }

      return displayFormat;
    }

    /// <summary>
    /// Lists every relation route from the named table to the Addresses table as a string of the
    /// form display text + "!$$!" + SQL, so the caller splits each entry on that marker. arrayCount
    /// is set to the number of entries.
    /// </summary>
    public string[] GetRelationsToAddress(string logicalName, ref int arrayCount)
    {
      IEnumerable<RelationRoute> routes = _databaseSchema.GetRelationRoutes(_databaseSchema.GetTableByName(logicalName)
                                                                            , TableInfo.Addresses
                                                                            , RelationRouteType.RecordsWithRelationToTable);

      var displayStrings = new List<string>();
      foreach(RelationRoute route in routes)
      {
        displayStrings.Add(RelationRouteResolver.ToDisplayString(route)
                           + "!$$!"
                           + RelationRouteResolver.ToSqlStatement(route
                                                                , true));
      }

      arrayCount = displayStrings.Count;
      return displayStrings.ToArray();
    }

    /// <summary>
    /// Builds the SQL for the chain of super-ID parents above a table by walking upward until a
    /// table has no parent. An unknown table gives an empty string.
    /// </summary>
    public string GetRelationSqlToAddress(string tableName)
    {
      string result = string.Empty;
      TableInfo currentTable = _databaseSchema.GetTableByName(tableName);
      if(currentTable != null)
      {
        var route = new RelationRoute();
        TableInfo parentTable;
        // Each pass adds one hop from the current table's ParentId field to the parent's Id field.
        // For a chain C→B→A the route gets C.ParentId→B.Id, then B.ParentId→A.Id, and A's missing
        // parent ends the loop.
        while(currentTable != null)
        {
          parentTable = _databaseSchema.GetSuperIdParentTable(currentTable);
          if(parentTable != null)
          {
            route.Add(new RelationRoute.RelationPoint(currentTable.FieldCollection
                                                                .Where((A=>A.Type == FieldType.ParentId))
                                                                .FirstOrDefault()
                                                    , parentTable.FieldCollection
                                                                 .Where((A=>A.Type == FieldType.Id))
                                                                 .FirstOrDefault()));
          }

          // Moving to the parent, which is null at the top of the chain, is what ends the loop.
          currentTable = parentTable;
        }


        // A table without a super-ID parent produces the SQL of an empty route.
        result = RelationRouteResolver.ToSqlStatement(route
                                                    , true);
      }

      return result;
    }

    /// <summary>
    /// The table of the first hop on the first relation route from fromTable to toTable; empty
    /// when no route leads there.
    /// </summary>
    public string GetRelationFirstParentName(string fromTable, string toTable)
    {
      RelationRoute route = GetFirstRelationRoute(fromTable, toTable);
      // route[0] can be read directly because GetFirstRelationRoute returns only routes with at
      // least one hop.
      return route == null ? string.Empty : route[0].To.Table.LogicalName;
    }

    /// <summary>
    /// The field of fromTable that the first hop of that route starts from; empty when no route
    /// leads there.
    /// </summary>
    public string GetRelationFirstParentField(string fromTable, string toTable)
    {
      RelationRoute route = GetFirstRelationRoute(fromTable, toTable);
      return route == null ? string.Empty : route[0].From.LogicalName;
    }

    /// <summary>
    /// Returns the first route with at least one hop, or null when either table is unknown or no
    /// such route exists; both GetRelationFirst methods rely on the route being non-empty.
    /// </summary>
    private RelationRoute GetFirstRelationRoute(string fromTable, string toTable)
    {
      TableInfo from = _databaseSchema.GetTableByName(fromTable);
      TableInfo to = _databaseSchema.GetTableByName(toTable);
      if(from == null || to == null)
        return null;
      return _databaseSchema.GetRelationRoutes(from, to).FirstOrDefault(route => route.Count > 0);
    }

    /// <summary>
    /// Wraps each of the current user's filters for the table in an XpoFilter. The table name must
    /// resolve to a schema table, because its LogicalName is read directly.
    /// </summary>
    public IXpoFilter[] GetFilters(string tableName)
    {
      TableInfo tableInfo = _databaseSchema.GetTableByName(tableName);
      IFilterManager filterManager = GardatraMain.Container.ResolveType<IFilterManager>();

      var result = new List<XpoFilter>();
      foreach(IFilter filter in filterManager.GetCurrentUserFilters(tableInfo.LogicalName
                                                                  , true))
      {
        result.Add(new XpoFilter(filter));
      }

      // The cast to the interface type makes the array an IXpoFilter array, which is the type COM
      // callers receive.
      return result.Cast<IXpoFilter>().ToArray();
    }

    /// <summary>
    /// The lock-flag methods below cast the int straight to FieldMemberShipExt, so callers must use
    /// that enum's numeric bit values.
    /// </summary>
    public bool AddressHasLockFlag(int flag
                                 , int addressID)
    {
      return _blockingInfo.AddressHasLockFlag((FieldMemberShipExt)flag
                                            , addressID);
    }

    public bool CurrentAddressHasLockFlag(int flag)
    {
      return _blockingInfo.CurrentAddressHasLockFlag((FieldMemberShipExt)flag);
    }

    public bool QueriedAddressesHasLockFlag(int flag)
    {
      return _blockingInfo.QueriedAddressesHasLockFlag((FieldMemberShipExt)flag);
    }

    public int QueriedAddressesWithLockFlagCount(int flag)
    {
      return _blockingInfo.GetQueriedAddressesWithLockFlag((FieldMemberShipExt)flag).Count();
    }

    public bool AllAddressesHasLockFlag(int flag)
    {
      return _blockingInfo.AllAddressesHasLockFlag((FieldMemberShipExt)flag);
    }

    public int GetAllAddressesWithLockFlagCount(int flag)
    {
      return _blockingInfo.GetAllAddressesWithLockFlag((FieldMemberShipExt)flag).Count();
    }

    /// <summary>
    /// Copies master-record keys into the foreign key fields of the current record of a detail
    /// grid, one field for each active ForeignKeyCreationDefinition. An unknown data source is
    /// ignored.
    /// </summary>
    public void FillForeignKeyValues(int dataSourceId)
    {


      DataSourceInfo gridDataSourceInfo = _gridController.GetDataSourceInfo(dataSourceId);
      if(gridDataSourceInfo == null)
        return;

      // The view record is fetched once and receives every value set in the loop.
      ICurrentViewData viewRecord = _databaseViewModel.GetViewRecord(dataSourceId);
      foreach(ForeignKeyCreationDefinition fkDefinition in gridDataSourceInfo.ForeignKeyCreationDefinitions)
      {
        if (fkDefinition.Active == false) continue; 
        // Each definition names its own master grid, so different foreign keys can be fed from
        // different grids.
        GridRecordInfo masterRecord = _gridController.GetCurrentRecord(new DataSourceInfo(fkDefinition.GridDataSourceId));
        // A master with no current ID is skipped, which leaves that field unchanged.
        if(masterRecord.ID != null)
        {
          object idValue = masterRecord.ID;

          // If a relation path is supplied we need a dynamic class to resolve this path.
          if (string.IsNullOrEmpty(fkDefinition.RelationPath) == false)
          {
            // With a relation path, the master record is fetched again with true as the second
            // argument. Its Record must be a DynamicClass; otherwise the whole definition is
            // skipped.
            masterRecord = _gridController.GetCurrentRecord(new DataSourceInfo(fkDefinition.GridDataSourceId)
                                                          , true);
            var dynamicTableObject = masterRecord.Record as DynamicClass;
            if (dynamicTableObject == null)
              continue;
            // Evaluating the path moves from the master to a related object, and that object's key
            // property value replaces the master ID. A path that yields no DynamicClass keeps the
            // master ID.
            var dynamicRelationObject = dynamicTableObject.Evaluate(fkDefinition.RelationPath) as DynamicClass;
            if(dynamicRelationObject != null)
            {
              idValue = dynamicRelationObject[dynamicRelationObject.ClassInfo.KeyProperty.Name];
            }
          }

          viewRecord.SetValue(fkDefinition.FieldLogicalName
                            , idValue);
        }
      }
    }

    /// <summary>
    /// Runs the IDatabaseUpdate registered as MemoFieldUpdater on its own SQL connection, built
    /// from the default unit of work's connection string.
    /// </summary>
    public void UpdateMemoField()
    {
      IDatabaseUpdate memoFieldImporter =
        GardatraMain.Container.ResolveType<IDatabaseUpdate>("MemoFieldUpdater");

      using(var connection = new SqlConnection(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.SQLConnectionString))
      {
        // Open is outside the try, so a failure to open reaches the caller, while errors from
        // DoUpdate are only logged.
        connection.Open();
        try
        {
          memoFieldImporter.DoUpdate(connection);
        }
        catch(Exception e)
        {
          GardatraMain.Logger.Error(this
                                , e);
        }
        finally
        {
          // Close in finally runs before the using block disposes the connection.
          connection.Close();
        }
      }
    }

    /// <summary>
    /// Returns the logical name of the field that carries the given blocking mode in the table with
    /// that ID, or an empty string when the table or the field is missing.
    /// </summary>
    public string GetBlockingInfo(int tableId
                                , int blockingMode)
    {
      TableInfo tableInfo = _databaseSchema.GetTableById(tableId);
      if(tableInfo != null)
      {
        FieldInfo fieldInfo = _databaseSchema.GetBlockingInfo(tableInfo
                                                            , (FieldMemberShipExt)blockingMode);
        if(fieldInfo != null)
        {
          return fieldInfo.LogicalName;
        }
      }

      return string.Empty;
    }

    /// <summary>
    /// Returns the current ID of the parent table's default data source for a foreign key field,
    /// but only for fields flagged ReturnSourceDataOnCopy; every other case returns 0. Unknown
    /// table or field names throw ArgumentNullException.
    /// </summary>
    public int GetForeignKeyValue(string tableLogicalName
                                , string fieldLogicalName
                                , int dataSourceId)
    {
      int id = 0;
      TableInfo tableInfo = _databaseSchema.GetTableByName(tableLogicalName);
      if(tableInfo == null)
      {
        throw new ArgumentNullException("tableLogicalName");
      }

      FieldInfo fieldInfo = _databaseSchema.GetFieldByLogicalName(tableInfo
                                                                , fieldLogicalName);
      if(fieldInfo == null)
      {
        throw new ArgumentNullException("fieldLogicalName");
      }

      if(fieldInfo.MembershipExt.HasFlag(FieldMemberShipExt.ReturnSourceDataOnCopy))
      {
        IDatabaseController controller = GardatraMain.Container.ResolveType<IDatabaseController>();
        IGardatraDataSource dataSource = controller.GetDataSource(dataSourceId);
        // A data source whose relation field is this very field is left out, and a missing data
        // source also leaves 0.
        if(dataSource != null
           && dataSource.RelationFieldName != fieldLogicalName)
        {
          IGardatraDataSource parentDataSource = controller.GetDefaultDataSource(fieldInfo.ParentField.Table);
          if(parentDataSource != null)
          {
            ICurrentViewData viewRecord = _databaseViewModel.GetViewRecord(parentDataSource.DataSourceId);
            // A null CurrentId maps to 0; a non-null value must be a boxed int for the cast.
            id = viewRecord.CurrentId == null ? 0 : (int)viewRecord.CurrentId;
          }
        }
      }

      return id;
    }

    /// <summary>
    /// The out parameter reports whether the structure dialog said that field values must be
    /// recalculated.
    /// </summary>
    public void ShowDatabaseStructureDialog(out bool needRecalcFieldValues)
    {
      IAPDatabaseStructureUI pnlDatabaseStructure = GardatraMain.Container.ResolveType<IAPDatabaseStructureUI>();
      needRecalcFieldValues = pnlDatabaseStructure.ShowDatabaseStructureDialog(GardatraMain.MainForm);
    }

    public void ShowFilterDialog(string tableLogicalName)
    {
      TableInfo table = _databaseSchema.GetTableByName(tableLogicalName);
      _gridControllerUi.ShowFilterConfiguration(table);
    }

    public void AttachDatabasesToLocalDB()
    {
      IDatabaseCreator databaseCreator = GardatraMain.Container.ResolveType<IDatabaseCreator>();
      databaseCreator.AttachDatabasesToLocalDb();
    }

    /// <summary>
    /// Shows the error dialog with an empty caption and maps the DialogResult to int codes: OK 1,
    /// Cancel 2, Abort 3, Retry 4, Ignore 5, Yes 6, No 7, and -1 for None or any other value.
    /// </summary>
    public int ShowErrorBoxEx(string messageText
                            , string errorMessage
                            , int buttonsType)
    {
      string theMessageText = messageText;

      // buttonsType is passed on unchanged; unlike ShowMessageBox, no flag decoding happens here.
      var result = CommonUI.Dialogs.ErrorBoxEx.ShowError(GardatraMain.MainForm
                                         , String.Empty
                                         , theMessageText
                                         , errorMessage
                                         , null
                                         , buttonsType);

      int resultAsInt = -1;

      switch(result)
      {
        case DialogResult.Abort:
          resultAsInt = 3;
          break;
        case DialogResult.Cancel:
          resultAsInt = 2;
          break;
        case DialogResult.Ignore:
          resultAsInt = 5;
          break;
        case DialogResult.No:
          resultAsInt = 7;
          break;
        case DialogResult.None:
          resultAsInt = -1;
          break;
        case DialogResult.OK:
          resultAsInt = 1;
          break;
        case DialogResult.Retry:
          resultAsInt = 4;
          break;
        case DialogResult.Yes:
          resultAsInt = 6;
          break;
      }

      return resultAsInt;
    }

    /// <summary>
    /// Decodes a packed buttonsType into buttons, icon and default button, shows a skinned
    /// XtraMessageBox, and returns the same int codes as ShowErrorBoxEx.
    /// </summary>
    public int ShowMessageBox(string messageText
                            , string messageCaption
                            , int buttonsType)
    {
      // The default skin is set before the box is created, so the box is drawn with it.
      APModules.SetDevExpressDefaultSkin();
      
      if(String.IsNullOrEmpty(messageCaption))
      {
        // Fallback: Ensure we show the default messageCaption if not defined by calling application
        messageCaption = GardatraMain.MessageBoxTitle;
      }

      MessageBoxButtons messageBoxButton;

      MessageBoxDefaultButton messageBoxDefaultButton = MessageBoxDefaultButton.Button1;
      // 768 is 0x300, the default-button bits. A value of 0x300 itself matches no case and keeps
      // Button1. For example, buttonsType 0x124 gives 0x100, which selects Button2.
      switch(buttonsType & 768)
      {
        case MB_DEFBUTTON1:
          messageBoxDefaultButton = MessageBoxDefaultButton.Button1;
          break;
        case MB_DEFBUTTON2:
          messageBoxDefaultButton = MessageBoxDefaultButton.Button2;
          break;
        case MB_DEFBUTTON3:
          messageBoxDefaultButton = MessageBoxDefaultButton.Button3;
          break;
      }

      // 15 keeps the low four bits. For 0x124 that is 4, which selects YesNo; an unlisted value
      // such as 6 falls back to OK.
      switch(buttonsType & 15)
      {
        case MB_OK:
          messageBoxButton = MessageBoxButtons.OK;
          break;
        case MB_OKCANCEL:
          messageBoxButton = MessageBoxButtons.OKCancel;
          break;
        case MB_ABORTRETRYIGNORE:
          messageBoxButton = MessageBoxButtons.AbortRetryIgnore;
          break;
        case MB_YESNOCANCEL:
          messageBoxButton = MessageBoxButtons.YesNoCancel;
          break;
        case MB_YESNO:
          messageBoxButton = MessageBoxButtons.YesNo;
          break;
        case MB_RETRYCANCEL:
          messageBoxButton = MessageBoxButtons.RetryCancel;
          break;
        default:
          messageBoxButton = MessageBoxButtons.OK;
          break;
      }

      MessageBoxIcon messageBoxIcon;
      // 240 is 0xF0, the icon bits. For 0x124 that is 0x20, which selects Question; any other
      // value means no icon.
      switch(buttonsType & 240)
      {
        case MB_ICONHAND:
          messageBoxIcon = MessageBoxIcon.Hand;
          break;
        case MB_ICONQUESTION:
          messageBoxIcon = MessageBoxIcon.Question;
          break;
        case MB_ICONEXCLAMATION:
          messageBoxIcon = MessageBoxIcon.Exclamation;
          break;
        case MB_ICONASTERISK:
          messageBoxIcon = MessageBoxIcon.Asterisk;
          break;
        default:
          messageBoxIcon = MessageBoxIcon.None;
          break;
      }

      DialogResult result = XtraMessageBox.Show(messageText
                                              , messageCaption
                                              , messageBoxButton
                                              , messageBoxIcon
                                              , messageBoxDefaultButton);

      int resultAsInt = -1;

      // Same mapping as in ShowErrorBoxEx; None and any unlisted result stay -1.
      switch(result)
      {
        case DialogResult.Abort:
          resultAsInt = 3;
          break;
        case DialogResult.Cancel:
          resultAsInt = 2;
          break;
        case DialogResult.Ignore:
          resultAsInt = 5;
          break;
        case DialogResult.No:
          resultAsInt = 7;
          break;
        case DialogResult.None:
          resultAsInt = -1;
          break;
        case DialogResult.OK:
          resultAsInt = 1;
          break;
        case DialogResult.Retry:
          resultAsInt = 4;
          break;
        case DialogResult.Yes:
          resultAsInt = 6;
          break;
      }

      return resultAsInt;
    }

    /// <summary>
    /// Shows a custom box with up to three labelled buttons. buttonCount packs three fields: bits
    /// 0–1 hold the number of buttons, bits 2–3 the escape button and bits 4–5 the return button.
    /// </summary>
    public int ShowMessageBoxEx(string messageText
                              , string messageCaption
                              , int buttonCount
                              , string button1Text
                              , string button2Text
                              , string button3Text)
    {
      APModules.SetDevExpressDefaultSkin();
      APMessageBoxEx messageBox = new APMessageBoxEx();
      // Example: 39 (binary 100111) gives returnButton (39 & 0x30) >> 4 = 2, escapeButton (39 &
      // 12) >> 2 = 1, and buttonCount 39 & 3 = 3.
      int returnButton = (buttonCount & MB_ICONEXCLAMATION) >> 4;
      int escapeButton = (buttonCount & 12) >> 2;
      // The count is masked only after the other two fields are read, because masking overwrites
      // the packed value.
      buttonCount &= 3;

      messageBox.buttonCount = buttonCount;
      messageBox.returnButton = returnButton;
      messageBox.escapeButton = escapeButton;
      messageBox.messageText = messageText;
      messageBox.captionText = messageCaption;
      messageBox.button1Text = button1Text;
      messageBox.button2Text = button2Text;
      messageBox.button3Text = button3Text;

      messageBox.ShowDialog(GardatraMain.MainForm);

      // The number of the pressed button is read from the dialog once ShowDialog returns.
      return messageBox.buttonPressed;
    }

    /// <summary>
    /// If the main form exists but is not yet visible, the dialog waits for the form's Shown event;
    /// otherwise it is shown at once, owned by the main form.
    /// </summary>
    public void ShowUnsupportedComponentsDialog()
    {
      if((GardatraMain.MainForm != null)
         && (!GardatraMain.MainForm.Visible))
      {
        // The handler removes itself after showing the dialog, so this subscription shows the
        // dialog only once.
        GardatraMain.MainForm.Shown += OnMainForm_Shown_ShowDlgUnsupportedComponents;
        return;
      }

      var dlg = new DlgUnsupportedComponents();
      dlg.ShowDialog(GardatraMain.MainForm);
    }

    /// <summary>
    /// Returns true only when the language dialog closes with OK.
    /// </summary>
    public bool ConfigUILanguage()
    {
      bool result = false;
      var dlg = new ConfigUILanguageDlg();
      if(dlg.ShowDialog(GardatraMain.MainForm) == DialogResult.OK)
        result = true;
      return result;
    }

    public int GetFieldmembershipExt(string tableLogicalName
                                   , string fieldLogicalName)
    {
      // Ensure leading commata
      if(!tableLogicalName.StartsWith(","))
        tableLogicalName = tableLogicalName.Insert(0, ",");
 
      if(!fieldLogicalName.StartsWith(","))
        fieldLogicalName = fieldLogicalName.Insert(0, ",");

      // Both names now start with a comma. For example "ADDRESSES" becomes ",ADDRESSES", while
      // ",ADDRESSES" is left as it is. An unknown field returns the None value as an int.
      FieldInfo field = _databaseSchema.GetFieldByName(tableLogicalName, fieldLogicalName);

      int membershipExt = (int)FieldMemberShipExt.None;

      if (field !=null)
        membershipExt = (int)field.MembershipExt;
      return membershipExt;
    }
    /// <summary>
    /// Get the value of a designated field of the current record
    /// </summary>
    /// <param name="tableLogicalName"> name of the table the record belongs to</param>
    /// <param name="fieldLogicalName">name of the field to query</param>
    /// <param name="recordId">id of the queried record</param>
    public string GetFieldValue(string tableLogicalName
                              , string fieldLogicalName
                              , int recordId)
    {
      var table  = _databaseSchema.GetTableByName(tableLogicalName);

      // A recordId of 0 means the current record of the table's view. If that CurrentId is not an
      // int, recordId stays 0 and the lookup is made with 0.
      if (recordId == 0)
      {
        var viewRecord = _databaseViewModel.GetViewRecord(table, false);
        if(viewRecord.CurrentId is int)
          recordId = (int)viewRecord.CurrentId;
      }

      string theValue = string.Empty;
      // The record is loaded from the default unit of work by key. Anything that is not a
      // ReadOnlyDynamicClass, including no object at all, yields an empty string.
      ReadOnlyDynamicClass recordObject
        = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey(
          table.GetXPClassInfo()
        , recordId) as ReadOnlyDynamicClass;
      if (recordObject != null)
      {
        string fieldName = fieldLogicalName.TrimStart(',');

        // remove comma


        var fieldInfo = _databaseSchema.GetFieldByLogicalName(table
                                                              , fieldName);
        fieldName = fieldInfo.LogicalName; // get physical name
        // Logical names that start with "{" are calculated expressions and are wrapped in brackets
        // before Evaluate. For example "{ABC}1" becomes "[{ABC}1]".
        if (fieldName.StartsWith("{"))
        {
          fieldName = fieldName.Replace("{", "[{").Replace("}1", "}1]");
          try
          {
            // A null evaluation result leaves the empty string, and evaluation errors are
            // swallowed by the catch below.
            object resultTxt = recordObject.Evaluate(fieldName);
            if (resultTxt != null)
              theValue = resultTxt.ToString();
          }
          catch (Exception)
          {
            // calculated value not found
          }
        }
        else
          theValue = recordObject.GetMemberValue(fieldName) as string;
      }
      // Plain members are returned only when they hold a string; any other type becomes null
      // through the as-cast.
      return theValue;
    }

    /// <summary>
    /// Starts from the table's default display format and overwrites it with each DisplayFormats
    /// entry of the requested scope, so the last matching entry wins. The table name must resolve,
    /// because table is used directly.
    /// </summary>
    public string GetDisplayFormatStringForScope(string logicalName
                                               , APDisplayFormatScope scope
                                               , bool singleLine)
    {
      DisplayFormatScope displayScope = ConvertDisplayFormatScope(scope);

      TableInfo table          = _databaseSchema.GetTableByName(logicalName);
      string    displayFormat  = table.DisplayFormat;

      foreach(DisplayFormatInfo dfi in table.DisplayFormats.Where(dfi => dfi.Scope == displayScope))
      {
        displayFormat = dfi.DisplayFormat;
      }

      return displayFormat;
    }

    /// <summary>
    /// Renders the display name, for the requested scope, of the record that is current in the
    /// table's default data source. Returns empty when the table is unknown, when no record is
    /// current, or when the object cannot be loaded.
    /// </summary>
    public string GetDisplayFormatForScope(string logicalName
                                         , APDisplayFormatScope scope
                                         , bool singleLine)
    {
      string result = string.Empty;
      DisplayFormatScope dfScope = ConvertDisplayFormatScope(scope);

      TableInfo table = _databaseSchema.GetTableByName(logicalName);

      if(table != null)
      {
        IGardatraDataSource dataSource =
          GardatraMain.Container.ResolveType<IDatabaseController>().GetDefaultDataSource(table);
        ICurrentViewData viewRecord = _databaseViewModel.GetViewRecord(dataSource.DataSourceId);
        // The ID comes from the view record's ID column; Convert turns a null value into 0, and 0
        // skips the lookup.
        int singleId = Convert.ToInt32(viewRecord.GetValue("ID"));
        if(singleId != 0)
        {
          ReadOnlyDynamicClass recordObject
            = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey(viewRecord.Table.GetXPClassInfo()
                                                                          , singleId) as ReadOnlyDynamicClass;


          if (recordObject!=null)
          {
            result = recordObject.GetDisplayNameForScope(dfScope
                                                       , singleLine);
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Reloads the attribute cache from IUserManagement and returns whether it is now filled. The
    /// cache is cleared first, so a missing service leaves it null rather than holding old data.
    /// </summary>
    public bool InitUserAttributes()
    {
      _userAttributes = null;
      var userManagement = GardatraMain.Container.ResolveType<IUserManagement>();
      if(userManagement != null)
      {
        _userAttributes = userManagement.GetAllUserAttributes().ToArray();
      }

      return (_userAttributes != null);
    }

    /// <summary>
    /// Returns the number of attributes, loading the cache on first use, or -1 when no attributes
    /// could be loaded.
    /// </summary>
    public int GetUserAttributesCount()
    {
      int result = -1;
      if(_userAttributes == null)
        InitUserAttributes();

      if(_userAttributes != null)
      {
        result = _userAttributes.Length;
      }

      return result;
    }

    /// <summary>
    /// The index-based getters share the cache and its lazy loading. An index outside 0 to
    /// Length-1, or a missing cache, gives an empty string; this getter returns the Caption.
    /// </summary>
    public string GetUserAttributeDisplayName(int attributeIndex)
    {
      string result = string.Empty;
      if(_userAttributes == null)
        InitUserAttributes();

      if(_userAttributes != null)
      {
        if((attributeIndex >= 0)
           && (attributeIndex < _userAttributes.Length))
        {
          result = _userAttributes[attributeIndex].Caption;
        }
      }

      return result;
    }

    /// <summary>
    /// Same cache and bounds rules as GetUserAttributeDisplayName, but returns the attribute's
    /// Name.
    /// </summary>
    public string GetUserAttributeLogicalName(int attributeIndex)
    {
      string result = string.Empty;
      if(_userAttributes == null)
        InitUserAttributes();

      if(_userAttributes != null)
      {
        if((attributeIndex >= 0)
           && (attributeIndex < _userAttributes.Length))
        {
          result = _userAttributes[attributeIndex].Name;
        }
      }

      return result;
    }

    /// <summary>
    /// Same cache and bounds rules as GetUserAttributeDisplayName, but returns the attribute's
    /// Value.
    /// </summary>
    public string GetUserAttributeValue(int attributeIndex)
    {
      string result = string.Empty;
      if(_userAttributes == null)
        InitUserAttributes();

      if(_userAttributes != null)
      {
        if((attributeIndex >= 0)
           && (attributeIndex < _userAttributes.Length))
        {
          result = _userAttributes[attributeIndex].Value;
        }
      }

      return result;
    }

    /// <summary>
    /// Returns the display name or the logical name of the field with that ID, or an empty string
    /// when the ID is unknown.
    /// </summary>
    public string GetFieldName(int fieldId
                             , bool userLevelName)
    {
      string result = string.Empty;
      FieldInfo fieldInfo = _databaseSchema.GetFieldById(fieldId);
      if(fieldInfo != null)
      {
        result = userLevelName ? fieldInfo.DisplayName : fieldInfo.LogicalName;
      }

      return result;
    }

    /// <summary>
    /// Picks the table's document reference field, meaning a field whose logical name starts with
    /// DOCUMENTREF. It returns empty when there is none, the name itself when there is exactly one,
    /// and the user's choice from a dialog at the mouse position when there are several.
    /// </summary>
    public string GetDocumentField(string tableLogicalName)
    {
      string result = string.Empty;
      List<string> docFields = new List<string>();
      TableInfo table = _databaseSchema.GetTableByName(tableLogicalName);
      foreach(FieldInfo fieldInfo in table.FieldCollection)
      {
        if(fieldInfo.LogicalName.StartsWith("DOCUMENTREF"))
        {
          docFields.Add(fieldInfo.LogicalName);
        }
      }

      if(docFields.Count > 0)
      {
        if(docFields.Count == 1)
        {
          result = docFields[0];
        }
        else
        {
          var dlg = new DlgDocumentFieldSelect(table
                                             , docFields
                                             , Cursor.Position);
          // The dialog is shown without an owner, and cancelling it keeps the empty result.
          if(dlg.ShowDialog() == DialogResult.OK)
          {
            result = dlg.SelectedDocField;
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Null or empty names skip the comma trim and are passed to the record service unchanged.
    /// </summary>
    public void EditRecordTableName(string tableName)
    {
      if(!string.IsNullOrEmpty(tableName))
        tableName = tableName.TrimStart(','); // crashes otherwise!

      var container = GardatraMain.Container;
      var service = container.ResolveType<IRecordServiceProvider>();
      service.Edit(tableName);
    }

    /// <summary>
    /// Same name handling as EditRecordTableName, but deletes through the record service.
    /// </summary>
    public void DeleteRecordTableName(string tableName)
    {
      if(!string.IsNullOrEmpty(tableName))
        tableName = tableName.TrimStart(','); // crashes otherwise!

      var container = GardatraMain.Container;
      var service = container.ResolveType<IRecordServiceProvider>();
      service.Delete(tableName);
    }

    /// <summary>
    /// Deletes by grid data source ID rather than by table name.
    /// </summary>
    public void DeleteRecord(int dataSourceId)
    {
      var container = GardatraMain.Container;
      var service = container.ResolveType<IRecordServiceProvider>();
      service.Delete(dataSourceId);
    }

    /// <summary>
    /// Returns the resolved value of a Sequence field through IAutoValueManager. Unknown names
    /// throw ArgumentNullException, a non-sequence field throws ArgumentException, and a missing
    /// manager yields an empty string.
    /// </summary>
    public string ResolveSequenceField(string tableLogicalName
                                     , string fieldLogicalName)
    {
      TableInfo table = _databaseSchema.GetTableByName(tableLogicalName);
      if(table == null)
      {
        throw new ArgumentNullException("tableLogicalName");
      }

      FieldInfo field = _databaseSchema.GetFieldByLogicalName(table
                                                            , fieldLogicalName);
      if(field == null)
      {
        throw new ArgumentNullException("fieldLogicalName");
      }

      if(field.Type != FieldType.Sequence)
      {
        throw new ArgumentException("only FieldType.Sequence allowed");
      }

      string result = string.Empty;
      IAutoValueManager autoValueManager = GardatraMain.Container.ResolveType<IAutoValueManager>();
      if(autoValueManager != null)
      {
        result = autoValueManager.ResolveSequenceField(field);
      }

      return result;
    }

    /// <summary>
    /// The ApSettings put and get methods share one pattern: pick the system or the default unit of
    /// work, log and return if it is null, then write or read the named property with Database
    /// scope.
    /// </summary>
    public void ApSettingsPutValueBool(bool useSystemDatabase
                                     , string propertyName
                                     , bool value)
    {
      Session session = useSystemDatabase
                          ? GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB
                          : GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
      if(session == null)
      {
        GardatraMain.Logger.Error("Error in ApSettingsPutValueBool: " + "Session is NULL" + ", "
                               + "PropertyName: " + propertyName);
        return;
      }

      _dbSettings.WriteValueApSettings(session
                                     , ValnoRo.Database.SettingsScope.Database
                                     , propertyName
                                     , value);
    }

    public void ApSettingsPutValueString(bool useSystemDatabase
                                       , string propertyName
                                       , string value)
    {
      Session session = useSystemDatabase
                          ? GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB
                          : GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;

      if(session == null)
      {
        GardatraMain.Logger.Error("Error in ApSettingsPutValueString: " + "Session is NULL" + ", "
                               + "PropertyName: " + propertyName);
        return;
      }

      _dbSettings.WriteValueApSettings(session
                                     , ValnoRo.Database.SettingsScope.Database
                                     , propertyName
                                     , value);
    }

    public void ApSettingsPutValueInt(bool useSystemDatabase
                                    , string propertyName
                                    , int value)
    {
      Session session = useSystemDatabase
                          ? GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB
                          : GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;

      if(session == null)
      {
        GardatraMain.Logger.Error("Error in ApSettingsPutValueInt: " + "Session is NULL" + ", "
                               + "PropertyName: " + propertyName);
        return;
      }

      _dbSettings.WriteValueApSettings(session
                                     , ValnoRo.Database.SettingsScope.Database
                                     , propertyName
                                     , value);
    }

    /// <summary>
    /// With a null session or an unread property, the result keeps its initial value: false here,
    /// null in the string variant and 0 in the int variant.
    /// </summary>
    public bool ApSettingsGetValueBool(bool useSystemDatabase
                                     , string propertyName)
    {
      bool result = false;
      Session session = useSystemDatabase
                          ? GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB
                          : GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;

      if(session == null)
      {
        GardatraMain.Logger.Error("Error in ApSettingsGetValueBool: " + "Session is NULL" + ", "
                               + "PropertyName: " + propertyName);
        return false;
      }

      _dbSettings.ReadValueApSettings(session
                                    , ValnoRo.Database.SettingsScope.Database
                                    , propertyName
                                    , ref result);
      return result;
    }

    public string ApSettingsGetValueString(bool useSystemDatabase
                                         , string propertyName)
    {
      string result = null;

      Session session = useSystemDatabase
                          ? GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB
                          : GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;

      if(session == null)
      {
        GardatraMain.Logger.Error("Error in ApSettingsGetValueString: " + "Session is NULL" + ", "
                               + "PropertyName: " + propertyName);
        return null;
      }

      _dbSettings.ReadValueApSettings(session
                                    , ValnoRo.Database.SettingsScope.Database
                                    , propertyName
                                    , ref result);
      return result;
    }

    public int ApSettingsGetValueInt(bool useSystemDatabase
                                   , string propertyName)
    {
      int result = 0;

      Session session = useSystemDatabase
                          ? GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB
                          : GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;

      if(session == null)
      {
        GardatraMain.Logger.Error("Error in ApSettingsGetValueInt: " + "Session is NULL" + ", "
                               + "PropertyName: " + propertyName);
        return 0;
      }

      _dbSettings.ReadValueApSettings(session
                                    , ValnoRo.Database.SettingsScope.Database
                                    , propertyName
                                    , ref result);
      return result;
    }

    /// <summary>
    /// Returns the ID of the address linked to the opportunity with that GUID, or 0 when the
    /// opportunity or its address is missing. A string that is not a valid GUID makes Guid.Parse
    /// throw FormatException.
    /// </summary>
    public int GetOpportunityAddress(string opportunityGuid)
    {
      Guid oppGuid = Guid.Parse(opportunityGuid);
      ValnoRo.Opportunity.Opportunity result = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<ValnoRo.Opportunity.Opportunity>(oppGuid);
      if(result == null || result.Address == null)
      {
        return 0;
      }

      return result.Address.ID;
    }

    /// <summary>
    /// Moves child rows from one parent to another with a direct UPDATE. Returns null on success,
    /// the SqlException message on a database error, and an empty string when either parent ID is
    /// 0.
    /// </summary>
    public string ChangeParent(string tableName
                             , string fieldName
                             , int oldParentId
                             , int newParentId
                             , string whereFilter)
    {
      string result = null;
      if(oldParentId == 0 || newParentId == 0)
      {
        // we don't accept group, sub or free as oldParent or newParent
        return String.Empty;
      }

      // Leading commas are removed so the names can be placed directly into the SQL text.
      tableName = tableName.TrimStart(',');
      fieldName = fieldName.TrimStart(',');

      // The filter part always carries the closing parenthesis, so the WHERE clause stays balanced
      // with or without a filter.
      string filter = String.IsNullOrWhiteSpace(whereFilter) ? ")" : $" AND {whereFilter})";

      // Example: ",ADDITIONAL1", ",FK1", 5, 9 and filter "X=1" give UPDATE ADDITIONAL1 SET FK1=9
      // WHERE (FK1=5 AND X=1); an empty filter gives WHERE (FK1=5).
      string strSql = $"UPDATE {tableName} " +
                     $"SET {fieldName}={newParentId} " +
                     $"WHERE ({fieldName}={oldParentId}{filter}";

      try
      {
        // Oracle Fix: ExecuteSqlWithException führt Oracle/MS SQL bedingtes SQL (String DELETE)-> (MS SQL" )" Oracle "" ) und
        // ruft dann Session::ExecuteNonQuery zum Ausführen und Fehlermarkieren auf
        GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.ExecuteSqlWithException(strSql);
      }
      catch(SqlException se)
      {
        // Only SqlException is caught; exceptions of other types reach the caller.
        result = se.Message;
      }

      return result;
    }

    public void ShowInactiveRecordConfigurationDialog()
    {
      var service = GardatraMain.Container.ResolveType<IDataAccessLayerUI>();
      service.ShowInactiveRecordConfigurationDialog();
    }

    /// <summary>
    /// The inactive-record methods cast APInactiveScope to InactiveScope by numeric value, so the
    /// two enums must keep matching numbers.
    /// </summary>
    public bool IsInactive(APInactiveScope scope
                         , string tableLogicalName)
    {
      return _blockingInfo.IsInactive((ValnoRo.Database.BusinessObjects.Data.InactiveScope)scope, tableLogicalName);
    }

    public string GetInactiveFilterSql(APInactiveScope scope
                                     , string tableLogicalName)
    {
      return _blockingInfo.GetInactiveFilterSql((ValnoRo.Database.BusinessObjects.Data.InactiveScope)scope, tableLogicalName);
    }

    public bool ShowInactiveRecordMessage(string tableLogicalName
                                        , APInactiveScope scope)
    {
      var service = GardatraMain.Container.ResolveType<IDataAccessLayerUI>();
      return service.ShowInactiveRecordMessage(tableLogicalName, (ValnoRo.Database.BusinessObjects.Data.InactiveScope)scope);
    }

    /// <summary>
    /// Styles are initialized for the system scope first and then for the user scope.
    /// </summary>
    public void InitializeDevExpressSkin()
    {
      ValnoRo.Styles.Interfaces.IStyleController styleController = GardatraMain.Container.ResolveType<ValnoRo.Styles.Interfaces.IStyleController>();
      styleController.Init(InitializationMode.System);
      styleController.Init(InitializationMode.User);
    }

    /// <summary>
    /// Reports whether any template exists for the contacts table.
    /// </summary>
    public bool TableTemplatesActive(string tableName)
    {
      var container = GardatraMain.Container;
      var tableTemplateController = container.ResolveType<ITableTemplateController>();
      IEnumerable<AP_TEMPLATE> templatesIds = tableTemplateController.GetTemplates(TableInfo.Contacts.ID);
      tableName = tableName.TrimStart(','); // crashes otherwise!

      return templatesIds.Any();
    }

    /// <summary>
    /// Loads the view XML. If the PAT contains GUIDs of duplicate tables those will be repaired.
    /// </summary>
    /// <param name="loadComponent">Does loading occur from Gardatra-Database? Will be true when called from DlgCollectViewsfrAddresses because 
    /// user wants to integrate a view from an addresses query.</param>
    /// <param name="changesMade">After function return true indicates the file was modified and must be saved. False 
    /// will be returned if no modification was necessary or the user canceled giving permission to perform modification.</param>
    public string LoadViewXml(string viewFileNameOrString
                            , bool loadFromString
                            , bool viewEditor
                            , bool loadComponent
                            , out bool changesMade)
    {
      string viewXmlString = string.Empty;
      changesMade = false;
      try
      {
        // A string input is only repaired and never registered. A file path is read, repaired only
        // when viewEditor is set, and then its tables are registered with the grid controller.
        if(loadFromString)
          viewXmlString = RepairDuplicateTableGuids(viewFileNameOrString, loadComponent, out changesMade);
        else if(File.Exists(viewFileNameOrString))
        {
          viewXmlString = File.ReadAllText(viewFileNameOrString);
          if(!string.IsNullOrEmpty(viewXmlString) & viewEditor)
            viewXmlString = RepairDuplicateTableGuids(viewXmlString, loadComponent, out changesMade);

          // Registration runs for every file that was read, whether or not it was repaired.
          RegisterViewTables(viewXmlString);
        }
      }
      catch(Exception e)
      {
        // Any failure is logged at Debug level, and whatever was read so far is returned, which
        // can be the unrepaired text or an empty string.
        GardatraMain.Logger.Debug("Error in Gardatra.APUtil.XpoBridge.LoadViewXml(): ", e);
      }

      return viewXmlString;
    }

    /// <summary>
    /// Collects one grid data source for each data-source definition of every Table component in
    /// the view XML, then registers them in a fixed order: Addresses, then Contacts, then the rest.
    /// </summary>
    private void RegisterViewTables(string viewXmlString)
    {
      var dataSourceInfos = new List<DataSourceInfo>();

      var xmlDocument = new XmlDocument();
      xmlDocument.LoadXml(viewXmlString);
      foreach(XmlNode component in xmlDocument.GetElementsByTagName("Component"))
      {
        // The null-conditional operator covers nodes that have no attributes.
        XmlAttribute attriType = component.Attributes?["Type"];
        if((attriType != null)
           && (attriType.Value == "Table"))
        {
          IUserControlSettings userControlSettings =
            GardatraMain.Container.ResolveType<IUserControlSettings>();
          // ReadSettingsXml loads the component's XML into the helper before its TableName and
          // DataSources are read.
          userControlSettings.Helper.ReadSettingsXml(component);
          var tableLogicalName = "";
          if(!String.IsNullOrEmpty(userControlSettings.Helper.TableName))
            tableLogicalName = userControlSettings.Helper.TableName.TrimStart(','); // crashes otherwise!

          // A component whose table name does not resolve contributes no data sources.
          TableInfo tableInfo = _databaseSchema.GetTableByLogicalName(tableLogicalName);
          if(tableInfo != null)
          {
            List<DataSourceInfo> newDataSourceInfos =
              CreateTableDataSourceInfos(tableInfo, userControlSettings.Helper);

            if(newDataSourceInfos != null)
            {
              dataSourceInfos.AddRange(newDataSourceInfos);
            }
          }
        }
      }

      // The registration order matters when there are more than one table. Address table should be always registered first.
      if (dataSourceInfos.All(d => d.TableLogicalName != TableInfo.Addresses.LogicalName))
      {
        // If the view has no Addresses entry, a plain Addresses data source is registered, so
        // Addresses is always registered first.
        _gridController.RegisterDataSource(new DataSourceInfo(TableInfo.Addresses.LogicalName), null);
      }
      else
      {
        // Only the first Addresses entry is registered here and removed from the list; any further
        // Addresses entries are registered later with the rest.
        _gridController.RegisterDataSource(dataSourceInfos.FirstOrDefault(d => d.TableLogicalName == TableInfo.Addresses.LogicalName), null);
        dataSourceInfos.Remove(dataSourceInfos.FirstOrDefault(d => d.TableLogicalName == TableInfo.Addresses.LogicalName));
      }

      if(dataSourceInfos.All(d => d.TableLogicalName != TableInfo.Contacts.LogicalName))
      {
        // The default Contacts source is linked to addresses through SUPERID.
        _gridController.RegisterDataSource(new DataSourceInfo(TableInfo.Contacts.LogicalName) { RelationFieldName = "SUPERID" }, null);
      }
      else
      {
        _gridController.RegisterDataSource(dataSourceInfos.FirstOrDefault(d => d.TableLogicalName == TableInfo.Contacts.LogicalName), null);
        dataSourceInfos.Remove(dataSourceInfos.FirstOrDefault(d => d.TableLogicalName == TableInfo.Contacts.LogicalName));
      }

      // The remaining sources keep the order of their components in the XML.
      foreach (var d in dataSourceInfos)
      {
        _gridController.RegisterDataSource(d, null);
      }

    }

    /// <summary>
    /// Turns each DataSourceDefinition of a component into a DataSourceInfo for the table. It
    /// merges relation path and filter into one criteria string and copies the foreign key
    /// definitions and the relation field.
    /// </summary>
    private List<DataSourceInfo> CreateTableDataSourceInfos(TableInfo tableInfo, IUserControlSettingsHelper settingsHelper)
    {
      var result = new List<DataSourceInfo>();
      if((settingsHelper.DataSources != null)
         && settingsHelper.DataSources.Any())
      {
        for(int i = 0; i < settingsHelper.DataSources.Count(); i++)
        {
          DataSourceDefinition dsDef = settingsHelper.DataSources.ElementAt(i);
          var relationPath = dsDef.RelationPath;
          // Any relation path that begins with "SUPERID = ?" is reduced to "SUPERID=?", dropping
          // whatever followed it.
          if(relationPath.StartsWith("SUPERID = ?"))
            relationPath = "SUPERID=?";

          if(!string.IsNullOrEmpty(dsDef.Filter))
          {
            // The filter is wrapped in parentheses and joined with AND. "SUPERID=?" with filter
            // "STATUS=1" gives "SUPERID=? AND (STATUS=1)"; an empty path gives just "(STATUS=1)".
            relationPath += $"{((string.IsNullOrEmpty(relationPath)) ? "" : " AND ")}({dsDef.Filter})";
          }


          var dsInfo = new DataSourceInfo(tableInfo.LogicalName, relationPath);
          // The raw filter is also kept on its own as the fixed part of the filter template.
          dsInfo.FilterCriteriaTemplateFixedPart = dsDef.Filter;
          dsInfo.MasterControlName = settingsHelper.MasterControl;
          var forKeyCreationDefinitions = new List<ForeignKeyCreationDefinition>();
          // The definitions are placed in a new list, so the DataSourceInfo does not hold the
          // definition's own collection.
          foreach (var fkDefView in dsDef.ForeignKeyCreationDefinitions)
          {
            forKeyCreationDefinitions.Add(fkDefView);
          }

          dsInfo.ForeignKeyCreationDefinitions = forKeyCreationDefinitions;

          // A positive FieldId selects the relation field, stored in upper case; an ID not found
          // in AllFieldsCollection leaves it unset.
          if (dsDef.FieldId > 0)
          {
            FieldInfo fieldInfo = tableInfo.AllFieldsCollection.FirstOrDefault(field => field.ID == dsDef.FieldId);
            if (fieldInfo != null) dsInfo.RelationFieldName = fieldInfo.LogicalName.ToUpper();
          }



          result.Add(dsInfo);
        }
      }
      return result;
    }

    /// <summary>
    /// Returns -1 when the table has no default data source.
    /// </summary>
    public int GetDefaultDataSourceId(string tableName)
    {
      return _gridController.GetDefaultDataSourceInfo(tableName.TrimStart(','))?.ID ?? -1;
    }

    /// <summary>
    /// Repairs PAT views by changing the GUID name of duplicated tables. Investigates if PAT views contain the duplicated ids.
    /// </summary>
    /// <param name="loadComponent">if function serves the DlgCollectViewsfromAddresses to create the PAT view </param>
    /// <param name="changesMade">true when a repair has to be done and permission was given. false otherwise.</param>
    public string RepairDuplicateTableGuids(string viewXml
                                          , bool loadComponent
                                          , out bool changesMade)
    {
      changesMade = false;
      var guidReplacements = new Dictionary<string, string>();
      var gridNames = new List<string>();
      // In component mode every grid is repaired without asking; otherwise a single question at
      // the first duplicate decides.
      var repair = loadComponent;
      XDocument xmlData = XDocument.Parse(viewXml);
      List<XElement> xmlElements = xmlData.Descendants("GridOptions").ToList();
      // firstTimeCheck starts false in component mode, so the question never appears there and
      // changesMade stays false.
      var firstTimeCheck = !loadComponent;
      if (xmlElements.Count > 0)
      {        
        foreach (XElement xmlElement in xmlElements)
        {
          if (xmlElement.HasAttributes && xmlElement.Attribute("GridName") != null)
          {
            // GridName has the form TABLE:GUID and is compared in upper case; a value without ':'
            // makes Substring throw.
            string gridNameAndGuid = xmlElement.Attribute("GridName").Value.ToUpper();
            string tableName = gridNameAndGuid.Substring(0, gridNameAndGuid.IndexOf(':'));
            // Outside component mode, only a repeat of a name already seen counts as a duplicate,
            // and first occurrences are recorded in the else branch. A third identical occurrence
            // also matches and gets its own new GUID.
            if (loadComponent || gridNames.Contains(gridNameAndGuid))
            {
              if (firstTimeCheck)
              {

                firstTimeCheck = false;
                var tableInfo = _databaseSchema.GetTableByName(tableName);
                // The answer applies to every later duplicate in this document; No leaves all of
                // them unchanged.
                repair = XtraMessageBox.Show(
                  string.Format(Resources.MsgDuplicateTableId,tableInfo.DisplayName),
                  GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo,
                  MessageBoxIcon.Warning) == DialogResult.Yes;
                // changesMade reports the user's consent to the repair.
                changesMade = repair;
               }
              if(repair)
              {
                // create new guid for duplicated table
                string newGridNameGuid = $"{tableName}:{Guid.NewGuid()}";

                // change the guid of GridOptions
                xmlElement.Attribute("GridName").Value = newGridNameGuid;

                // remember the old and new guid to change MasterTableControl in dependent tables
                if (!guidReplacements.ContainsKey(gridNameAndGuid))
                {
                  // Only the first new GUID for each old name is stored, so MasterTableControl
                  // references to that old name are mapped to that first replacement.
                  guidReplacements.Add(gridNameAndGuid, newGridNameGuid.ToUpper());
                }
              }
            }
            else
            {
              gridNames.Add(gridNameAndGuid);
            }
          }
        }
      }

      // Master references are remapped only in component mode, where every grid received a new
      // GUID and dependent grids must point to their masters' new names.
      if(loadComponent && guidReplacements.Count > 0)
      {
        // only duplicated tables can have master table in separated views
        xmlElements = xmlData.Descendants("ParentGrid").ToList();
        if (xmlElements.Count > 0)
        {
          foreach (XElement xmlElement in xmlElements)
          {
            if (xmlElement.HasAttributes && xmlElement.Attribute("MasterTableControl") != null)
            {
              // This element contains the Guid of master table used in  dependent table 
              string masterTableControl = xmlElement.Attribute("MasterTableControl").Value.ToUpper();
              // Keys and the attribute value are both upper case, so the lookup works whatever the
              // original case was.
              if (guidReplacements.ContainsKey(masterTableControl))
              {
                masterTableControl = guidReplacements[masterTableControl];
                xmlElement.Attribute("MasterTableControl").Value = masterTableControl;
              }
            }
          }
        }
      }

      // We have to set the encoding back to UTF-8 after changing the xml
      viewXml = "<?xml version=\"1.0\"?>\n" + xmlData.ToString(SaveOptions.DisableFormatting);

      // XDocument.ToString leaves out the XML declaration, so it is added by hand; disabled
      // formatting keeps the element text without added indentation.
      return viewXml;
    }

    /// <summary>
    /// Reads a property from the system or the default database into propertyValue and returns true
    /// only when the read succeeded; otherwise propertyValue stays null.
    /// </summary>
    public bool GetDatabaseSettings(bool systemDatabase, 
                                    string propertyName,
                                    out string propertyValue)
    {
      var result = false;
      propertyValue = null;

      var session = systemDatabase ? GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB : GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;

      var unsupportedModulesValue = string.Empty;
      
      if(_dbSettings != null && _dbSettings.ReadValueApSettings(session, ValnoRo.Database.SettingsScope.Database, propertyName, ref unsupportedModulesValue))
        {
          propertyValue = unsupportedModulesValue;
          result = true;
        }

      return result;

    }

    /// <summary>
    /// Returns the result of the write call unchanged.
    /// </summary>
    public bool SetDatabaseSettings(bool systemDatabase,
                                    string propertyName,
                                    string propertyValue)
    {
      var session = systemDatabase ? GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB : GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
      return _dbSettings.WriteValueApSettings(session,ValnoRo.Database.SettingsScope.Database, propertyName, propertyValue);
    }

    /// <summary>
    /// Counts rows with that ID, putting the comma-trimmed table name in brackets with ']' doubled,
    /// so "A]B" becomes [A]]B]. Any count other than exactly 1 shows a warning and returns false.
    /// </summary>
    public bool CheckIfRecordExists(string tableName, int recordId)
    {
      if(Convert.ToInt32(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.ExecuteScalar(string.Format("SELECT COUNT(*) FROM [{0}] WHERE ID={1}",tableName.TrimStart(',').Replace("]", "]]"), recordId)))==1)
      return true;
      XtraMessageBox.Show(Resources.XpoBridge_CheckIfRecordExists_RecordDeleted, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      return false;
    }


    /// <summary>
    /// The scalar must come back as a boxed int; a null value or another numeric type such as long
    /// throws on the cast.
    /// </summary>
    public int ExecuteScalar(string sqlString)
    {
      return (int)GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.ExecuteScalar(sqlString);
    }

    public void ExecuteSql(string sqlString)
    {
      // Funktion aus UI durch C++-Builds noch benötigt, Oracle Fix
      GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.ExecuteSqlWithException(sqlString);
    }

    /// <summary>
    /// Runs the statement against the Addresses database through IDatabaseController and returns
    /// its count; errors are logged and give 0.
    /// </summary>
    public int ExecuteNonQuery(string sqlString)
    {
      var result = 0;
      try
      {
        // A new SQL connection is created for the duration of the call and disposed afterwards.
        using(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.CreateNewSqlConnection())
          result = GardatraMain.Container.ResolveType<IDatabaseController>().ExecuteSql(GardatraDatabaseType.Addresses, sqlString);
      }
      catch(Exception ex)
      {
        GardatraMain.Logger.Error("Error XpoBridge.ExecuteSqlAndCount", ex);
      }
      return result;
    }

    /// <summary>
    /// Returns the first column of the first row through result, together with true, or null and
    /// false when there are no rows; the loop stops after one row.
    /// </summary>
    public bool ExecuteSqlReader(string strSql, out object result)
    {
      var returnValue = false;
      result = null;

      using (var reader = GardatraMain.Container.ResolveType<IDatabaseController>().
                          ExecuteReader(GardatraDatabaseType.Addresses,strSql))
      {
        while(reader.Read())
        {
          result = reader[0];
          returnValue = true;
          break;
        }
      }

      return returnValue;
    }

    public void ExecuteSqlSystemDB(string sqlString)
    {
      // Funktion aus UI durch C++-Builds noch benötigt, Oracle Fix
      GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.ExecuteSqlWithException(sqlString);
    }

    /// <summary>
    /// Returns contact types from the system database as comma-separated "ShortName.DisplayName"
    /// pairs, for example "A.Call,B.Visit". activeOnly keeps only enabled types, and no types give
    /// an empty string.
    /// </summary>
    public string GetContactTypes(bool activeOnly)
    {
      XPCollection<ContactType> col = new XPCollection<ContactType>((Session) GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB);
      string result = string.Empty;
      foreach(ContactType cont in col)
      {
        if((activeOnly == false) || (cont.IsEnable))
        {
          result = result + cont.ShortName + "." + cont.DisplayName + ",";
        }
      }

      // Removes the trailing comma left by the loop.
      result = result.TrimEnd(',');
      return result;
    }

    /// <summary>
    /// The default contact type, contact group and address group helpers store per-user strings
    /// through the private user-settings helpers.
    /// </summary>
    public string GetDefaultContactType()
    {
      return GetUserSettings("DefaultContactTyp");
    }

    public void SaveDefaultContactType(string defaultContactType)
    {
      SaveUserSettings("DefaultContactTyp", defaultContactType);
    }

    public void DeleteDefaultContactType()
    {
      DeleteUserSettings("DefaultContactTyp");
    }

    public string GetDefaultContactGroup()
    {
      return GetUserSettings("DefaultContactsGroup");
    }

    public void SaveDefaultContactGroup(string defaultContactType)
    {
      SaveUserSettings("DefaultContactsGroup", defaultContactType);
    }

    public void DeleteDefaultContactGroup()
    {
      DeleteUserSettings("DefaultContactsGroup");
    }

    /// <summary>
    /// Returns the stored mode and true. An empty setting, or one that is not a number, gives false
    /// and mode 0, because the conversion error is swallowed.
    /// </summary>
    public bool GetContactDialogEscapeBehaviour(out int behaviourMode)
    {
      bool result = false;
      behaviourMode = 0;
      try
      {
        string bValue = GetUserSettings("ContactDialogEscBehaviour");
        if(!String.IsNullOrWhiteSpace(bValue))
        {
          behaviourMode = Convert.ToInt32(bValue);
          result = true;
        }
      }
      catch(Exception)
      {
      }

      return result;
    }

    /// <summary>
    /// Returns true once the write call returns; the write itself is not wrapped in a try.
    /// </summary>
    public bool SetContactDialogEscapeBehaviour(int behaviourMode)
    {
      SaveUserSettings("ContactDialogEscBehaviour", behaviourMode.ToString());
      return true;
    }

    /// <summary>
    /// Returns true only when Pbd and its blacklist are both active and the warning's answer is
    /// AskUser or ForceIgnore.
    /// </summary>
    public bool OverwriteBlacklist()
    {
      bool result = false;

      if(GardatraMain.GardatraStatusInfo.PbdActive
         && GardatraMain.GardatraStatusInfo.PbdBlacklistActive)
      {
        IPersonalDataControllerUI currentPersonalDataControllerUi = GardatraMain.Container.ResolveType<IPersonalDataControllerUI>();

        OverwritePreference overwriteDecision = currentPersonalDataControllerUi.Presenter.ShowBlacklistWarning(true, false, false);
        if((overwriteDecision == OverwritePreference.AskUser) ||
           (overwriteDecision == OverwritePreference.ForceIgnore))
        {
          result = true;
        }
      }

      return result;
    }

    public string GetDefaultAddressGroup()
    {
      return GetUserSettings("DefaultAddressGroup");
    }

    public void DeleteDefaultAddressGroup()
    {
      DeleteUserSettings("DefaultAddressGroup");
    }

    public void SaveDefaultAddressGroup(string defaultAddressGroup)
    {
      SaveUserSettings("DefaultAddressGroup", defaultAddressGroup);
    }

    /// <summary>
    /// Checks whether records of a table may be created or edited for an address, based on the
    /// table's main and sub address options and the address's MAINSUBMARK. Returns GoOn, Edit or
    /// Cancel.
    /// </summary>
    public CheckCreationOptionsResults CheckCreationOptions(string tableName
                                                          , int adressId
                                                          , bool beforeCreate)
    {
      var result = CheckCreationOptionsResults.GoOn;

      // for fat client return GoOn
      if(GardatraMain.ApplicationCode == GardatraApplicationCode.FatClient)
        return result;

      TableInfo creationTable = _databaseSchema.GetTableByName(tableName);
      Address adr = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(adressId);
      // An unknown address gives a null mark, which skips both checks and keeps GoOn.
      string adrSubmark = (adr as ReadOnlyDynamicClass)?.GetMemberValue<string>("MAINSUBMARK");

      if(creationTable != null
         && adrSubmark != null)
      {
        // Mark "N" on a table limited to main addresses: before creation Yes continues with GoOn,
        // when editing Yes gives Edit, and No gives Cancel in both cases.
        if((creationTable.Options & TableOptions.AdditionalRecordsOnlyOnMainAdresses) == TableOptions.AdditionalRecordsOnlyOnMainAdresses
           && adrSubmark == "N")
        {
          if (beforeCreate)
            result = (XtraMessageBox.Show(Resources.CheckCreationOptionsAdditionalDataOnlyOnMain_Change, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes) ? CheckCreationOptionsResults.GoOn : CheckCreationOptionsResults.Cancel;
          else
            result = (XtraMessageBox.Show(Resources.CheckCreationOptionsAdditionalDataOnlyOnMain_Edit, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes) ? CheckCreationOptionsResults.Edit : CheckCreationOptionsResults.Cancel;
        }

        // Mark "H" with a non-zero MAINID on a table limited to sub addresses: creation is refused
        // with a notice, and editing is asked as above. A mark cannot be both "N" and "H", so at
        // most one of the two checks applies.
        if((creationTable.Options & TableOptions.AdditionalRecordsOnlyOnSubAdresses) == TableOptions.AdditionalRecordsOnlyOnSubAdresses
           && adrSubmark == "H"
           && (adr as ReadOnlyDynamicClass)?.GetMemberValue<int>("MAINID") != 0)
        {
          if (beforeCreate)
          {
            XtraMessageBox.Show(Resources.CheckCreationOptionsAdditionalDataOnlyOnSub_Chancel, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            result = CheckCreationOptionsResults.Cancel;
          }
          else
            result = (XtraMessageBox.Show(Resources.CheckCreationOptionsAdditionalDataOnlyOnSub_Edit, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        ? CheckCreationOptionsResults.Edit
                        : CheckCreationOptionsResults.Cancel;
        }
      }
      return result;
    }

   #endregion

   #region Methods dealing with personal data

    /// <summary>
    /// Adds an address to the blacklist after a Yes from the user, with No as the default button.
    /// Pbd and the blacklist setting must be active and not every blacklist field may be missing on
    /// the address. Errors are logged at Debug level and return false.
    /// </summary>
    public bool AddToBlackList(int adrId)
    {
      bool result = false;

      try
      {
        if(GardatraMain.GardatraStatusInfo.PbdActive)
        {
          var currentPersonalDataController = GardatraMain.Container.ResolveType<IPersonalDataController>();
          if(currentPersonalDataController.CurrentPersonalDataSettings.SettingsBlacklist
                                          .HasFlag(PersonalDataSettingsBlacklist.BlacklistActive))
          {
            var adr = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(adrId);
            if(currentPersonalDataController.BlacklistController.BlackListFieldMissing(adr)
               != Quantity.All)
            {
              if(XtraMessageBox.Show(GardatraMain.MainForm, Resources.QuestionAddAdressToBlackList, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                 == DialogResult.Yes)
              {
                result = GardatraMain.Container.ResolveType<IPersonalDataControllerUI>().HandleBlacklistEntry(adr, true);
              }
            }
          }
        }
      }
      catch(Exception ex)
      {
        GardatraMain.Logger.Debug("Error in Gardatra.APUtil.XpoBridge.AddToBlackList: ", ex);
      }

      return result;
    }

    /// <summary>
    /// Both deletion-plan methods return false without calling the controller unless Pbd and its
    /// delete plan are active; the table name is comma-trimmed before the call.
    /// </summary>
    public bool CheckIfRecordHasPersonalDataMarkedForDeletion(string tableName
                                                            , int recordId)
    {
      if(!GardatraMain.GardatraStatusInfo.PbdActive
         || !GardatraMain.GardatraStatusInfo.PbdDeletePlanActive)
        return false;
      return GardatraMain.Container.ResolveType<IPersonalDataController>().CheckIfRecordHasPersonalDataMarkedForDeletion(tableName.TrimStart(','), recordId);
    }

    public bool ShowPersonalDataDeletionPlanWarning(string tableName
                                                  , int recordId)
    {
      if(!GardatraMain.GardatraStatusInfo.PbdActive
         || !GardatraMain.GardatraStatusInfo.PbdDeletePlanActive)
        return false;
      return GardatraMain.Container.ResolveType<IPersonalDataControllerUI>().ShowPersonalDataDeletionPlanWarning(GardatraMain.MainForm, tableName.TrimStart(','), recordId);
    }

    public bool IsPbdActive()
    {
      return GardatraMain.GardatraStatusInfo.PbdActive;
    }

    public bool IsPbdBlacklistActive()
    {
      return GardatraMain.GardatraStatusInfo.PbdBlacklistActive;
    }

    public bool IsPbdDeletePlanActive()
    {
      return GardatraMain.GardatraStatusInfo.PbdDeletePlanActive;
    }

    /// <summary>
    /// Sets the PBD flag for duplicate copies.
    /// </summary>
    public bool AllPbdFieldsEmpty(object singleRecord)
    {
      // Returns true without side effects when Pbd is off. Otherwise it binds the record, checks
      // its personal-data fields and the address's Pbd data records, and caches the result in
      // _copyPbdFields for RemovePbdDataOnCopy.
      if(!GardatraMain.GardatraStatusInfo.PbdActive)
        return true;

      IPersonalDataController pbdController = GardatraMain.Container.ResolveType<IPersonalDataController>();
      ICurrentViewData viewRecord = GardatraMain.Container.ResolveType<ICurrentViewData>();
      // Binding makes the view record expose the table, ID and values of the passed record.
      viewRecord.Bind(singleRecord);

      //is current record empty? no memo's, no personnaldatarecords
      TableInfo table = viewRecord.Table;

      List<string> pbdFieldsLogicalNames =
        pbdController.GetPersonalDataFieldInfoLogicalNames(table.LogicalName);

      bool allEmpty = true;
      foreach(string pbdFieldLogicalName in pbdFieldsLogicalNames)
      {
        // A field counts as filled when its value is non-null and not only whitespace; the first
        // filled field ends the scan.
        if(!string.IsNullOrWhiteSpace(viewRecord.GetValue(pbdFieldLogicalName)?.ToString()))
        {
          allEmpty = false;
          break;
        }
      }

      // Pbd data records are looked up for the Addresses table with the bound record's ID,
      // whichever table the record belongs to.
      foreach(var pbdSource in pbdController.GetPbdDataRecords(TableInfo.Addresses.LogicalName
                                                             , viewRecord.CurrentId))
      {
        // Sources whose key starts with FREE are not considered.
        if(pbdSource.Key.StartsWith("FREE"))
          continue;

        // Only lists that implement IListServer are counted, and a non-empty one means data
        // exists.
        var pbdRecordControl = pbdSource.Value.GetList() as DevExpress.Data.IListServer;
        if(pbdRecordControl != null && pbdRecordControl.Count > 0)
        {
          allEmpty = false;
          break;
        }
      }

      // Cached so that a later RemovePbdDataOnCopy call made without asking can reuse it.
      _copyPbdFields = allEmpty;

      return allEmpty;
    }

    /// <summary>
    /// Asks if user wants to copy the pbd fields.
    /// </summary>
    /// <param name="copyPbdData">true if records should be copied, false otherwise</param>
    public bool RemovePbdDataOnCopy(string tableName, bool askForPbdDuplicate, out bool copyPbdData)
    {
      // copyPbdData defaults to true. The return value comes from the dialog only when asking is
      // requested and the table has personal-data fields; otherwise it is true.
      copyPbdData = true;

      if(!GardatraMain.GardatraStatusInfo.PbdActive)
        return true;

      if(!askForPbdDuplicate)
      {
        // Without asking, the choice is the flag cached by the last AllPbdFieldsEmpty call, which
        // is false if that method never ran.
        copyPbdData = _copyPbdFields;
        return true;
      }

      tableName = tableName.TrimStart(',');

      //is current record empty? no memo's, no personnaldatarecords
      IPersonalDataController pbdController = GardatraMain.Container.ResolveType<IPersonalDataController>();
      List<string> pbdFieldsLogicalNames =
        pbdController.GetPersonalDataFieldInfoLogicalNames(tableName);

      if(pbdFieldsLogicalNames.Count == 0)
        return true;

      return GardatraMain.Container.ResolveType<IPersonalDataControllerUI>().ShowDlgAskPbdCopyFields(GardatraMain.MainForm, out copyPbdData);
    }

    /// <summary>
    /// Checks if the Transfer Manager is needed for changing a pbd field. Solves the misleading return values from the Pbd controller.
    /// </summary>
    /// <returns>Integer with values from <see cref="APUtil.Dialogs.APChangeResult"/>> </returns>
    public int AskPbdChangeFieldOption(string tableName
                                     , string fieldToChange
                                     , int adrScope)
    {
      // Starts from Background, which is also kept when the controller gives an answer other than
      // the three mapped ones.
      int result = (int) APChangeResult.Background;

      // A missing field answers Cancel.
      FieldInfo fieldInfo = _databaseSchema?.GetFieldByName(tableName, fieldToChange);
      if(fieldInfo == null)
        return (int) APChangeResult.Cancel;

      // Only check fields if they are marked for actual pbd content
      if(!fieldInfo.MembershipExt.HasFlag(FieldMemberShipExt.PersonalDataField))
        return (int) APChangeResult.Background; // We return background because this case occurs when calling the function alwrays from an UI part to determine when to use this flag

      // Translate the adrScope into enum
      Scope currentAdrScope;
      // adrScope 0 means the current address, 1 the queried addresses, and any other value all
      // addresses.
      switch(adrScope)
      {
        case 0:
          currentAdrScope = Scope.Current;
          break;
        case 1:
          currentAdrScope = Scope.Query;
          break;
        default:
          currentAdrScope = Scope.All;
          break;
      }

      IPersonalDataControllerUI personalDataControllerUi = GardatraMain.Container.ResolveType<IPersonalDataControllerUI>();

      AskChageResult adrAdviceResult =
        personalDataControllerUi.AskPbdChangeFieldOption(fieldInfo, currentAdrScope);

      switch(adrAdviceResult)
      {
        case AskChageResult.Cancel:
          result = (int) APChangeResult.Cancel;
          break;
        case AskChageResult.Background:
          result = (int) APChangeResult.Background;
          break;
        case AskChageResult.CreateDialog:
          result = (int) APChangeResult.CreateDialog;
          break;
      }

      return result;
    }

    /// <summary>
    /// Checks if field must be locked by Pbd. Always returns false if Pbd is not active
    /// </summary>
    /// <param name="tableName">table name that contains the field</param>
    /// <param name="fieldName">Field (may also double check if Pbd flag is set correctly)</param>
    /// <returns>true if lock must be applied</returns>
    public bool CheckPbdLockFlag(string tableName
                               , string fieldName
                               , int recordId)
    {
      // Feature is activated at all?
      if(!GardatraMain.GardatraStatusInfo.PbdActive)
        return false;

      // Only fields flagged PersonalDataField in address, subtable, free, contact or additional
      // tables reach the controller's lock check; every other field is reported as unlocked.
      FieldInfo fieldInfo = _databaseSchema.GetFieldByName(tableName, fieldName);
      if(fieldInfo == null)
        return false;

      // Only check fields if they are marked for actual pbd content
      if(!fieldInfo.MembershipExt.HasFlag(FieldMemberShipExt.PersonalDataField))
        return false;

      // Only address data types can hold personal data
      if((fieldInfo.Table.GetTableType != TableType.Address)
         && (fieldInfo.Table.GetTableType != TableType.Subtable)
         && (fieldInfo.Table.GetTableType != TableType.Free)
         && (fieldInfo.Table.GetTableType != TableType.Contact)
         && (fieldInfo.Table.GetTableType != TableType.Additional)
         && (fieldInfo.Table.GetTableType != TableType.Additional))
        return false;

      return GardatraMain.Container.ResolveType<IPersonalDataController>().IsFieldLocked(fieldInfo, recordId);
    }

    public bool AskSingleLetterPbdSource(int adressId
                                       , string formatFileName)
    {
      //skip if Pbd is not active
      if(!GardatraMain.GardatraStatusInfo.PbdActive)
        return true;

      //skip if context not exists
      if(!GardatraMain.Container.ResolveType<IPersonalDataController>().CurrentPersonalDataSettings.SettingsExport
                   .ExportAskForReasonAskForArea(AuditArea.SingleLetter))
        return true;

      // Collects, for each table, the record IDs whose personal data the letter format uses, and
      // asks for export consent through the transfer dialog; true means go ahead.
      bool result = true;

      var einzelbriefAnalyzer = new EinzelbriefFormatAnalyzer(formatFileName);

      var affectedUpdateTargets = new Dictionary<string, List<string>>();

      // The address itself is listed when the format uses Pbd in addresses; contacts and each
      // additional table contribute the IDs the analyzer finds for this address.
      if(einzelbriefAnalyzer.FormatHasPbdInAddresses())
        affectedUpdateTargets.Add(TableInfo.Addresses.LogicalName, new List<string> {adressId.ToString()});

      if(einzelbriefAnalyzer.FormatHasPbdInContacts())
      {
        List<string> contactIds = einzelbriefAnalyzer.GetAffectedContactIds(adressId);
        affectedUpdateTargets.Add(TableInfo.Contacts.LogicalName, contactIds);
      }

      foreach(string tableName in einzelbriefAnalyzer.GetContainedAdditionalTableNames())
      {
        if(einzelbriefAnalyzer.FormatHasPbdInAdditionals(tableName))
        {
          List<string> addIds = einzelbriefAnalyzer.GetAffectedAdditionalIds(adressId, tableName);
          affectedUpdateTargets.Add(tableName, addIds);
        }
      }

      if(affectedUpdateTargets.Count > 0)
      {
        Result pbdControllerResult = GardatraMain.Container.ResolveType<IPersonalDataControllerUI>().ShowPersonalDataExportTransferDialog(GardatraMain.MainForm, affectedUpdateTargets, true, AuditArea.SingleLetter);
        // A null controller result counts as consent, as does OK. With nothing affected, no dialog
        // appears and the result stays true.
        result = pbdControllerResult == null || pbdControllerResult.DlgResult == DialogResult.OK;
      }

      return result;
    }

    /// <summary>
    /// Both delete-audit methods do nothing unless Pbd is active, and they log errors instead of
    /// throwing.
    /// </summary>
    public void DeleteAuditEntriesOnDeleteRecord2(string sql)
    {
      try
      {
        if(GardatraMain.GardatraStatusInfo.PbdActive)
          GardatraMain.Container.ResolveType<IPersonalDataController>().DeleteAuditEntriesForRecord2(sql);
      }
      catch(Exception ex)
      {
        GardatraMain.Logger.Error("Error in DeleteAuditEntriesOnDeleteRecord2" , ex);
      }
    }

    public void DeleteAuditEntriesOnDeleteRecord(string tableLogicalName, int recordId)
    {
      try
      {
        if(GardatraMain.GardatraStatusInfo.PbdActive)
          // delete audit entry
          GardatraMain.Container.ResolveType<IPersonalDataController>().DeleteAuditEntriesForRecord(tableLogicalName, Convert.ToString(recordId));
      }
      catch(Exception ex)
      {
        GardatraMain.Logger.Error("Error in DeleteAuditEntriesOnDeleteRecord", ex);
      }
    }

    public bool GetSourceForChanges(object singleRecord
                                  , string tableName
                                  , out string source)
    {
      // in case it is not needed source should be passed as ",emailaddress" - 
      // for the contact the keeping email is sufficient and in most cases the source is inconsistent

      source = string.Empty;
      // Collects the names of changed fields that need a source; the source itself is inserted in
      // front at the end.
      var additionalContactIds = new List<string>();

      try
      {
        //skip when source has not to be requested
        if(GardatraMain.GardatraStatusInfo.PbdActive)
        {
          IPersonalDataController pbdController = GardatraMain.Container.ResolveType<IPersonalDataController>();
          // The source is requested only when the settings ask for it and an audit context is set.
          if((pbdController.CurrentPersonalDataSettings.SettingsSource.SettingsSourceType & PersonalDataSettingsSourceType.AskForChangeSource) != 0
             && pbdController.Context != null)
          {
            ICurrentViewData viewRecord = GardatraMain.Container.ResolveType<ICurrentViewData>();
            viewRecord.Bind(singleRecord);
            TableInfo table = viewRecord.Table;
            FieldInfo sourceField = table.AllFieldsCollection.FirstOrDefault(f => f.MembershipExt.HasFlag(FieldMemberShipExt.SourceForPbd));
            ValnoRo.UserControlLib.BusinessObjects.DlgResult dlgResult = ValnoRo.UserControlLib.BusinessObjects.DlgResult.Yes;
            // While editing, the changed source-required fields are listed and source stays empty,
            // so the dialog below is always shown. In other areas a changed source field supplies
            // the source.
            if(pbdController.Context.Area == AuditArea.EditRecord)
            {
              foreach(var fieldInfo in pbdController.GetChangedSourceRequiredFields(viewRecord))
              {
                additionalContactIds.Add(fieldInfo.LogicalName);
              }
            }
            else
            {
              // Only a source field changed in this edit counts; an unchanged one leaves source
              // empty.
              source = sourceField != null && viewRecord.IsFieldChanged(sourceField.LogicalName)
                         ? viewRecord.GetValue(sourceField.LogicalName).ToString()
                         : string.Empty;
            }

            if(string.IsNullOrWhiteSpace(source))
            {
              // The dialog can fill source through the ref parameter; AuditArea.Any is passed as
              // the area.
              dlgResult = GardatraMain.Container.ResolveType<IPersonalDataControllerUI>().Presenter.ShowDlgPbdSourceForRecordChanged(true, ref source, table.ID, AuditArea.Any);
            }

            // An empty source, or any answer other than Yes, returns false and leaves the out
            // value empty.
            if(string.IsNullOrWhiteSpace(source)
               || (dlgResult != ValnoRo.UserControlLib.BusinessObjects.DlgResult.Yes))
            {
              return false;
            }

            // prepare to insert source record into PbdData before calling dialog
            if(sourceField != null && pbdController.Context.Area == AuditArea.NewRecord)
            {
              // For new records the source is also written into the record's source field.
              viewRecord.SetValue(sourceField.LogicalName, source);
            }
          }
        }
      }
      catch(Exception)
      {
      }

      // Errors above are swallowed and the method continues with whatever was collected. Source
      // "Phone" with changed fields EMAIL and FAX gives "Phone,EMAIL,FAX"; with Pbd off the result
      // is an empty string and true.
      if(!string.IsNullOrWhiteSpace(source))
      {
        additionalContactIds.Insert(0, source);
      }
      source = string.Join(",", additionalContactIds); // aim is to get '<sourcename>,<contactfieldname1>,<contactfieldname1>,...,<contactfieldnamen>' as source

      return true;
    }

    public void SetSourceForChange(object singleRecord
                                 , string sourceForPbdData)
    {
      if(!GardatraMain.GardatraStatusInfo.PbdActive)
        return;

      // Sets a NewRecord and ManualChange audit context before writing, so WriteAuditEntries takes
      // its whole-record branch.
      GardatraMain.Container.ResolveType<IPersonalDataController>().Context = 
                new AuditContext(AuditArea.NewRecord
                               , AuditOperation.ManualChange);

      ICurrentViewData viewRecord = GardatraMain.Container.ResolveType<ICurrentViewData>();
      viewRecord.Bind(singleRecord);

      FieldInfo sourceField = viewRecord.Table.AllFieldsCollection.FirstOrDefault(
        f => f.MembershipExt.HasFlag(FieldMemberShipExt.SourceForPbd));

      if(sourceField != null)
      {
        // sourceForPbdData is written in full, including any field names after the first comma.
        viewRecord.SetValue(sourceField.LogicalName, sourceForPbdData);
      }

      WriteAuditEntries(singleRecord, sourceForPbdData);
    }

    public bool HandleSourcePbdForReplaceAndAppendFieldValues(string tableName, string fieldName, bool useForReplace)
    {
      return (GardatraMain.GardatraStatusInfo.PbdActive
              && !string.IsNullOrWhiteSpace(tableName)
              && !string.IsNullOrWhiteSpace(fieldName)
              && GardatraMain.Container.ResolveType<IPersonalDataControllerUI>().Presenter.HandleSourcePbdForReplaceAndAppendFieldValues(tableName, fieldName, useForReplace));
    }

    public void AuditSourcePbdForReplaceAndAppendFieldValues(string sqlPart)
    {
      if(GardatraMain.GardatraStatusInfo.PbdActive)
      {
        GardatraMain.Container.ResolveType<IPersonalDataController>().AuditSourcePbdForReplaceAndAppendFieldValues(sqlPart);
      }
    }

    public void WriteAuditEntries(object singleRecord
                                , string source)
    {
      if(GardatraMain.GardatraStatusInfo.PbdActive)
      {
        // Splits the format built by GetSourceForChanges: the first part becomes the source and
        // the rest become field names. "Phone,EMAIL,FAX" gives source "Phone" and fields EMAIL and
        // FAX.
        var prefered = source.Split(',').ToList();
        if(prefered.Count > 0)
        {
          source = prefered[0];
          prefered.RemoveAt(0);
        }

        ICurrentViewData viewRecord = GardatraMain.Container.ResolveType<ICurrentViewData>();
        viewRecord.Bind(singleRecord);
        TableInfo table = viewRecord.Table;

        var pbdController = GardatraMain.Container.ResolveType<IPersonalDataController>();
        // In EditRecord context one entry is written for each listed field; otherwise a single
        // entry covers the whole record, keyed by table and record ID.
        if(pbdController.Context.Area == AuditArea.EditRecord)
        {
          foreach(string fieldName in prefered)
          {
            pbdController.AuditChangePersonalDataEntry(
              table.ToString()
              , fieldName
              , viewRecord.CurrentId.ToString()
              , string.Empty
              , source
              , pbdController.Context.Operation
              , pbdController.Context.Area);
          }
        }
        else
        {
          var writeContext = new Dictionary<string, List<string>>
                             {
                               {table.ToString(), new List<string> {viewRecord.CurrentId.ToString()}}
                             };
          pbdController.AuditPersonalDataEntrys(writeContext
                                              , string.Empty
                                              , source
                                              , string.Empty
                                              , string.Empty
                                              , pbdController.Context.Operation
                                              , pbdController.Context.Area);
        }
      }
    }

    /// <summary>
    /// newAdress takes precedence over editAdress. With neither flag set, both area and operation
    /// are NotDefined.
    /// </summary>
    public void SetAuditContext(bool newAdress
                              , bool editAdress)
    {
      AuditOperation operation = AuditOperation.NotDefined;
      AuditArea area = AuditArea.NotDefined;

      if(newAdress)
      {
        area = AuditArea.NewRecord;
      }
      else if(editAdress)
      {
        area = AuditArea.EditRecord;
      }

      var pbdController = GardatraMain.Container.ResolveType<IPersonalDataController>();

      // A running Search context is kept when a record is created or edited during that search.
      if (pbdController.Context != null 
        && pbdController.Context.Area == AuditArea.Search 
        && (editAdress || newAdress))
      {
        area = AuditArea.Search;
      }


      // Only a defined area gets ManualChange as its operation.
      if(area != AuditArea.NotDefined)
      {
        operation = AuditOperation.ManualChange;
      }

      // The context is replaced on every call.
      pbdController.Context = new AuditContext(area, operation);
    }

    /// <summary>
    /// Returns the body text of an Outlook .msg file, with the extension checked
    /// case-insensitively. The file is converted to .eml in a fixed folder under the temp path and
    /// then loaded; any other file gives null.
    /// </summary>
    public string GetMailContentAsText(string fullFileName)
    {
      string result = null;
      if(fullFileName.ToLower().EndsWith(".msg"))
      {
        Global.LicenseKey = "YOUR-MAILBEE-LICENSE-KEY";
        string convertDir = Path.Combine(Path.GetTempPath(), @"gardatra\MailConvert");
        if(!Directory.Exists(convertDir))
        {
          Directory.CreateDirectory(convertDir);
        }

        // The temporary file keeps the source's base name, so an earlier leftover with that name
        // is deleted first; a failed delete is ignored.
        string mailFileName = $"{Path.GetFileNameWithoutExtension(fullFileName)}.eml";

        string convertedPath = Path.Combine(convertDir, mailFileName);
        if(File.Exists(convertedPath))
        {
          try
          {
            File.Delete(convertedPath);
          }
          catch(Exception)
          {
          }
        }

        var conv = new MsgConvert();
        conv.MsgToEml(fullFileName, convertedPath);
        fullFileName = convertedPath;

        using(var mailMessage = new MailMessage())
        {
          if(mailMessage.LoadMessage(fullFileName))
          {
            // use mailmanager function to convert html to text

            IMailManagerControllerBridge mailControllerBridge = GardatraMain.Container.ResolveType<IMailManagerControllerBridge>();
            // An HTML body is converted to text by the mail manager; without an HTML body, the
            // plain-text body is used.
            result = string.IsNullOrEmpty(mailMessage.BodyHtmlText)
                       ? mailMessage.BodyPlainText
                       : mailControllerBridge.ConvertHtmlToTextBody(mailMessage.BodyHtmlText);
          }
        }

        // The temporary file is removed again, and a failed delete is ignored.
        if(File.Exists(convertedPath))
        {
          try
          {
            File.Delete(convertedPath);
          }
          catch(Exception)
          {
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Returns the first matching logical name in sorted order; with base DOCUMENTREF, fields
    /// DOCUMENTREF2 and DOCUMENTREF1 give DOCUMENTREF1. An unknown table gives an empty string and
    /// no match gives null.
    /// </summary>
    public string GetAnyField(string fieldLogicalNameBase
                            , string tableName)
    {
      TableInfo tableInfo = _databaseSchema.GetTableByName(tableName);
      if(tableInfo == null)
        return string.Empty;
      return tableInfo.FieldCollection.Where(fieldInfo => fieldInfo.LogicalName.StartsWith(fieldLogicalNameBase))
                      .OrderBy(fieldInfo => fieldInfo.LogicalName)
                      .Select(fieldInfo => fieldInfo.LogicalName)
                      .FirstOrDefault();
    }

    /// <summary>
    /// Decides whether changes to a record may be saved when its personal data is locked; true
    /// means go on.
    /// </summary>
    public bool HandlePbdBlockingInfo(bool showDialog, object singleRecord)
    {
      bool result = false;

      if(!GardatraMain.GardatraStatusInfo.PbdActive)
      {
        result = true;
      }
      else
      {
        var viewRecord = GardatraMain.Container.ResolveType<ICurrentViewData>();
        var pbdController = GardatraMain.Container.ResolveType<IPersonalDataController>();
        viewRecord.Bind(singleRecord);

        // Records with ID 0 pass without a check.
        if ((int)viewRecord.CurrentId == 0)  return true;

        TableInfo table = viewRecord.Table;

        // If there is no context: Meaning: Nothing was modified, there is pbd changed or created or there is no pbd information availble.
        if (pbdController.Context == null)
        {
          return true;
        }

        // Only personal-data fields are considered, and DynamicComputed fields are left out.
        List<FieldInfo> pbdFields =
          table.FieldCollection.Where(
                 (fieldInfo => fieldInfo.MembershipExt.HasFlag(FieldMemberShipExt.PersonalDataField) && (fieldInfo.Type != FieldType.DynamicComputed)))
               .ToList();


        bool doPbdCheck = false;
        // The scan stops at the first changed personal-data field.
        foreach (var fieldInfo in pbdFields)
               {
          doPbdCheck = viewRecord.IsFieldChanged(fieldInfo.LogicalName);
          if (doPbdCheck) break;
                 }

        // The lock check uses the first personal-data field as representative, together with the
        // bound view record.
        if(doPbdCheck && pbdController.IsFieldLocked(pbdFields[0], viewRecord.CurrentId, viewRecord))
            {
              // Without a dialog, a locked change is refused.
              if(!showDialog)
                return result;

              IPersonalDataControllerUI controllerUi = GardatraMain.Container.ResolveType<IPersonalDataControllerUI>();

              // The dialog text differs between address records and other tables.
              OverwritePreferenceDialogHelper preferenceDialogHelper  = 
                new OverwritePreferenceDialogHelper(
                  table.LogicalName==TableInfo.Addresses.LogicalName
                                       ? Resources.XpoBridge_HandlePbdBlockingInfo_OnAddress 
                                       :  Resources.XpoBridge_HandlePbdBlockingInfo_NoAddress
                  ,false,false,true);

              OverwritePreference action = controllerUi.Presenter.ShowOnEditBlockedDialog(true, preferenceDialogHelper);

              // ForceIgnore saves anyway and RollBackToReference restores the stored values; every
              // other answer refuses.
              switch(action)
              {
                case OverwritePreference.Abort:
                case OverwritePreference.ForceWrite:
                case OverwritePreference.Cancelled:
                case OverwritePreference.Delete:
                case OverwritePreference.Modify:
                  break;
                case OverwritePreference.ForceIgnore:
                  result = true;
                  break;
                case OverwritePreference.RollBackToReference:
                  ReadOnlyDynamicClass referenceObject = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey(table.GetXPClassInfo(), viewRecord.CurrentId) as ReadOnlyDynamicClass;
                  if(referenceObject != null)
                  {
                    foreach(FieldInfo pbdField in pbdFields)
            {
                      // we need to check for write enabled, but ignore pbdLocked fields
                      // mutateend: viewrecord is the dataset which contains row status
                      if(!string.IsNullOrWhiteSpace(pbdField.DefaultValue) && viewRecord.IsNewRecord)
                      {
                        // A field with a default value on a new record is cleared; otherwise a
                        // changed field gets its stored value back. Every personal-data field is
                        // reset afterwards.
                        viewRecord.SetValue(pbdField, null);
                      }
                      else if(viewRecord.IsFieldChanged(pbdField.LogicalName))
                      {
                        viewRecord.SetValue(pbdField, referenceObject.GetMemberValue(pbdField.LogicalName));
                      }

                      // any changes we reset now
                      viewRecord.ResetValue(pbdField);
                    }
                  }
                  result = true;
                  break;
            }
          }
          else
          {
            // Personal data that is unchanged or unlocked passes.
            result = true;
          }
      }
      
      return result;
    }



    /// <summary>
    /// First step of a two-call blacklist operation: decides how to treat the queried addresses and
    /// collects them into _blacklistResult for AddCollectedAddressesToBlackList. A return of true
    /// means the operation was cancelled.
    /// </summary>
    public bool CollectQueriedAddressesForBlackList()
    {
      bool result = false;

      if(!GardatraMain.GardatraStatusInfo.PbdActive)
        return result;

      TableInfo tableInfoAdr = _databaseSchema.GetTableByName(TableInfo.Addresses.LogicalName);
      IEnumerable<FieldInfo>  results = tableInfoAdr.FieldCollection.Where(fieldInfo => fieldInfo.MembershipExt.HasFlag(FieldMemberShipExt.PersonalDataField));
      // Without personal-data fields on addresses, nothing is collected.
      if (!results.Any())
        return result;

      var container = GardatraMain.Container;
      var currentPersonalDataController = container.ResolveType<IPersonalDataController>();

      if(currentPersonalDataController.CurrentPersonalDataSettings.SettingsBlacklist
                                      .HasFlag(PersonalDataSettingsBlacklist.BlacklistActive))
      {
        APUtil.Dialogs.DlgAskPbdDeleteQueriedAddresses.BlacklistAddOption addOption = APUtil.Dialogs.DlgAskPbdDeleteQueriedAddresses.BlacklistAddOption.AskUser;

        IPersonalDataControllerUI currentPersonalDataControllerUi = container.ResolveType<IPersonalDataControllerUI>();

        // For exactly one queried address, the option dialog is skipped and the per-address
        // question uses singular wording.
        bool singularAddress = (GardatraMain.GardatraStatusInfo.QueriedAddressesCount == 1);

        if(!singularAddress)
        {
          var dlg = new DlgAskPbdDeleteQueriedAddresses();

          // Cancelling the option dialog returns true and skips collecting, leaving
          // _blacklistResult untouched.
          if(dlg.ShowDialog(GardatraMain.MainForm) == DialogResult.OK)
          {
            addOption = dlg.BlacklistOption;
          }
          else
          {
            // if dlg canceled bypass function
            result = true;
            addOption = DlgAskPbdDeleteQueriedAddresses.BlacklistAddOption.None;
          }
        }

        if(addOption != DlgAskPbdDeleteQueriedAddresses.BlacklistAddOption.None)
        {
          // Only the AskUser option supplies a per-address question; other options pass null to
          // the controller.
          Func<Address, OperationMode> modeQuestion = null;

          if(addOption == DlgAskPbdDeleteQueriedAddresses.BlacklistAddOption.AskUser)
          {
            if(singularAddress) // one address - other wording
              modeQuestion = AskUserSingular;
            else
              modeQuestion = AskUser;
          }

          // Addresses with missing blacklist fields are handed to the UI controller's handler.
          _blacklistResult = currentPersonalDataController.BlacklistController.CollectQueriedAddresses(modeQuestion
                                                                                                     , currentPersonalDataControllerUi.
                                                                                                       HandleMissingBlacklistFields);
          result = _blacklistResult.Cancel;
        }
      }
      return result;
    }

    public void AddCollectedAddressesToBlackList()
    {
      // Second step of the operation: it must follow a collect call that reached the controller,
      // otherwise the missing result throws ArgumentNullException. The result is cleared at the
      // end so it is used only once.
      if(!GardatraMain.GardatraStatusInfo.PbdActive)
        return;

      if(_blacklistResult == null)
        throw new ArgumentNullException();
      if(_blacklistResult.ResultCollection == null)
        throw new ArgumentNullException();

      // A cancelled collection adds nothing.
      if(!_blacklistResult.Cancel)
      {
        IPersonalDataController currentPersonalDataController = GardatraMain.Container.ResolveType<IPersonalDataController>();
        foreach(var addr in _blacklistResult.ResultCollection)
        {
          currentPersonalDataController.BlacklistController.AddPerson(addr);
        }
      }
      _blacklistResult = null;
    }

    /// <summary>
    /// Yes executes and any other answer skips; the default button is No.
    /// </summary>
    private OperationMode AskUserSingular(Address address)
    {
      OperationMode mode = OperationMode.Skip;

      switch(XtraMessageBox.Show(Resources.AskUserSingular, Resources.AskUserSingularTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
      {
        case DialogResult.Yes:
          mode = OperationMode.Execute;
          break;
        case DialogResult.No:
          mode = OperationMode.Skip;
          break;
      }
      return mode;
    }

    /// <summary>
    /// Asks once per address, showing its default display name. Yes executes, No skips, and Cancel
    /// or closing the box cancels.
    /// </summary>
    private OperationMode AskUser(Address address)
    {
      OperationMode mode = OperationMode.Cancel;
      string addressName = address.GetDisplayNameForScope(DisplayFormatScope.Default, true);

      switch(XtraMessageBox.Show(string.Format(Resources.AskUserAddToBlacklist, addressName), GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
      {
        case DialogResult.Yes:
          mode = OperationMode.Execute;
          break;
        case DialogResult.No:
          mode = OperationMode.Skip;
          break;

        case DialogResult.Cancel:
          //no processing
          break;
      }
      return mode;
    }

    /// <summary>
    /// Asks the Pbd presenter whether the document field may be used for the address, passing -1 as
    /// the second argument; an unknown table or field gives false.
    /// </summary>
    public bool IsDragDropAllowed(string tableName, string documentField, int adressId)
    {
      var currentPersonalDataControllerUi = GardatraMain.Container.ResolveType<IPersonalDataControllerUI>();
      TableInfo table = _databaseSchema?.GetTableByName(tableName);
      if(table == null)
        return false;
      FieldInfo fieldConvert = _databaseSchema.GetFieldByLogicalName(table, documentField);
      return fieldConvert != null && currentPersonalDataControllerUi.Presenter.AskIfAddressIsBlocked(fieldConvert, -1, adressId);
    }

   #endregion //Methods dealing with personal data

    private void OnMainForm_Shown_ShowDlgUnsupportedComponents(object sender
                                                             , EventArgs e)
    {
      var dlg = new DlgUnsupportedComponents();
      dlg.ShowDialog(GardatraMain.MainForm);
      // Unsubscribing inside the handler limits it to a single run.
      GardatraMain.MainForm.Shown -= OnMainForm_Shown_ShowDlgUnsupportedComponents;
    }

    /// <summary>
    /// Starts address creation through the record service's address service.
    /// </summary>
    public void CreateNewAdress()
    {
      GardatraMain.Container
               .ResolveType<IRecordServiceProvider>()
               .AddressService.Create();
    }

    /// <summary>
    /// New addresses are allowed whenever a database is open.
    /// </summary>
    public bool NewAdrAllowed()
    {
      return GardatraMain.GardatraStatusInfo.DatabaseOpen;
    }

    /// <summary>
    /// The level checks skip the logger call when that level is turned off, while LogError always
    /// calls the logger.
    /// </summary>
    public void LogInfo(string infoMessage)
    {
      if (GardatraMain.Logger.IsInfoEnabled)
      {
        GardatraMain.Logger.Info(infoMessage);
      }
    }

    public void LogDebug(string debugMessage)
    {
      if(GardatraMain.Logger.IsDebugEnabled)
      {
        GardatraMain.Logger.Debug(debugMessage);
      }
    }

    public void LogError(string errorMessage)
    {
      GardatraMain.Logger.Error(errorMessage);
    }

    public void SetDefaultCountryCode(string userStdCountryCode)
    {
      var zipController = GardatraMain.Container.ResolveType<IZipController>();

      // Nothing is set when the zip controller, its configuration or its client settings are
      // missing.
      if (zipController?.CurrentConfiguration?.ClientSettings != null)
      {
        zipController.CurrentConfiguration.ClientSettings.UserCountryCode = userStdCountryCode;
      }
    }
    /// <summary>
    /// Replaces a filter that goes through dynamic relations, such as FK1.NAME = 'TEST', with a
    /// list of the IDs of the matching records.
    /// </summary>
    public string ConvertToIdInFilter(string tableName, string filterString)
    {
      tableName = tableName.TrimStart(',');
      // The pattern looks for FK or GFK followed by digits and one more character; filters without
      // such a match are returned unchanged.
      if(Regex.Matches(filterString, "FK\\d+.|GFK\\d+.").Count > 0)
      {
        // nessassary if there are dynamic relations in filter like FK1.NAME = 'TEST'
        try
        {
          // N prefixes are removed from string literals before parsing, so N'TEST' becomes 'TEST'.
          var criteria       = CriteriaOperator.Parse(filterString.Replace("N\'", "\'") );
          IDataSourceProvider dataSourceProvider = GardatraMain.Container.ResolveType<IDataSourceProvider>();
          var responsiveQuery = dataSourceProvider.GetXPCollection(tableName, criteria, GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork);
          // Below MAX_CUT_COPY_SUBRECORDS matches the result looks like (ID IN (3,7,9)); at that
          // limit or above, the filter becomes an empty string.
          if(responsiveQuery.Count < MAX_CUT_COPY_SUBRECORDS)
          {
            var listOfAddr = new StringBuilder();
            foreach(var o in responsiveQuery)
            {
              var addr = o as ReadOnlyDynamicClass;
              if (addr!=null)
              
                listOfAddr.Append(string.Format("{0},", addr.GetMemberValue<int>("ID")));
            }
            var tmpFilter = listOfAddr.ToString().TrimEnd(',');
            filterString = "(ID IN (" + tmpFilter + "))";
          }
          else
          {
            filterString = string.Empty;
          }
        }
        catch(Exception e)
        {
          // On a parse or query error, the original filter is returned.
          GardatraMain.Logger.Error("Error in ConvertToIdInFilter:", e);
        }

      }
      return filterString;
    }

    public bool DoesFieldExist(string tableName, string fieldName)
    {
      fieldName = fieldName.TrimStart(',');
      TableInfo tableInfo = _databaseSchema.GetTableByName(tableName.TrimStart(','));
      if(tableInfo == null)
        return false;

      FieldInfo fieldInfo = _databaseSchema.GetFieldByLogicalName(tableInfo, fieldName);
      // The field found must also carry exactly the requested name, ignoring case; a field
      // returned under a different name counts as missing.
      return (fieldInfo != null) && (string.Compare(fieldInfo.LogicalName, fieldName, StringComparison.OrdinalIgnoreCase) == 0);
    }

    public bool GotoRecord(string tableLogicalName
                         , int recordId)
    {
      if (tableLogicalName.StartsWith(","))
        tableLogicalName = tableLogicalName.Substring(1);

      // Navigates through the protocol parser with a goto URL built from the table name, without
      // its leading comma, and the record ID, and returns the parser's result.
      return GardatraMain.Container
                       .ResolveType<IGardatraProtocolParser>()
                       .ProceedGardatraURL($"gardatra://goto/{tableLogicalName}/ID={recordId}");
    }

    public void GotoGardatraTask(string tableLogicalName, string recordId)
    {
      // Only the record ID is passed on to the task manager UI.
      GardatraMain.Container.ResolveType<ITaskManagerUI>().GotoGardatraTask(recordId);
    }

    public IMandatorManagerBridge GetMandatorManagerBridge()
    {
      if(_mandatorManagerBridge == null)
        _mandatorManagerBridge = new MandatorManagerBridge();
      return _mandatorManagerBridge;
    }

    /// <summary>
    /// Fills the shared selection-list buffer for a field and returns whether that succeeded. The
    /// buffer is cleared first, so after an error it holds only the items added before the error.
    /// </summary>
    public bool InitSelectionListArray(string tableName, string fieldName, string fieldValue)
    {
      bool result = false;
      tableName = tableName.TrimStart(',');
      fieldName = fieldName.TrimStart(',');
      ISelectionListManager selManager = GardatraMain.Container.ResolveType<ISelectionListManager>();
      IZipViewController zipController = GardatraMain.Container.ResolveType<IZipViewController>();
      FieldInfo fi = _databaseSchema.GetFieldByLogicalName(tableName, fieldName);
      _currentSelectionListItems.Clear();
      
      // Fields whose list type is Zips take their entries from the zip controller, resolved
      // against fieldValue; other lists come from the selection list manager.
      if(selManager.GetSelectionListType(fi.ID) == SelectionListType.Zips)
      {
        try
        {
          var values = zipController.GetResolvedList(tableName, fieldName, fieldValue);
          foreach(var value in values)
          {
            _currentSelectionListItems.Add(value);
          }
          result = true;
        }
        catch(Exception)
        {}
      }
      else
      {
        try
        {
          ICurrentViewData viewRecord = null;
          // A view record is passed only for address tables; other tables pass null.
          if(fi.Table.GetTableType == TableType.Address)
            viewRecord = _databaseViewModel.GetViewRecord(fi.Table);

          IList<SelectionListEntry> entryList =
            selManager.GetSelectionListEntries(fi.SelectionList, viewRecord, fi.Table.ID, fi.ID,false).ToList();
          foreach(SelectionListEntry entry in entryList)
          {
            // Each entry's long text is stored after ConvertFieldValues.
            _currentSelectionListItems.Add(selManager.ConvertFieldValues(entry.LongText));
          }
          result = true;
        }
        catch(Exception)
        {}

      }

      return result;
    }

    public int GetSelectionListArrayItemCount()
    {
      return _currentSelectionListItems.Count;
    }

    /// <summary>
    /// An index outside the buffer throws IndexOutOfRangeException instead of returning an empty
    /// string.
    /// </summary>
    public string GetSelectionListArrayItem(int index)
    {
      if(index < 0
         || index >= _currentSelectionListItems.Count)
      {
        throw new IndexOutOfRangeException();
      }
      return _currentSelectionListItems[index];
    }

    /// <summary>
    /// Returns the first buffered item whose beginning matches newText, ignoring case: items
    /// "Berlin" and "Bern" with "ber" resolve to "Berlin". An empty newText matches the first item.
    /// </summary>
    public bool SelectionListResolveAutoComplete(string newText, out string resolvedText)
    {
      resolvedText = string.Empty;
      bool result = false;
      foreach(string selectionListItem in _currentSelectionListItems)
      {
        string test = selectionListItem;
        // Items shorter than newText are compared whole, so they match only a text of the same
        // length.
        test = test.Substring(0, Math.Min(test.Length, newText.Length));
        if(String.Compare(newText, test, StringComparison.CurrentCultureIgnoreCase) == 0)
        {
          result = true;
          resolvedText = selectionListItem;
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// Forwards focus changes to the zip view controller. For lists other than ZIPs it sends empty
    /// table and field names and focusSet false.
    /// </summary>
    public void FocusChanged(string tableName
                           , string fieldName
                           , string selectionList
                           , bool focusSet)
    {
      tableName = tableName.TrimStart(',');
      fieldName = fieldName.TrimStart(',');
      // A table prefix before the first comma is removed, so "ADDRESSES,ZIPs" becomes "ZIPs"; a
      // comma at position 0 leaves the text as it is.
      int pos = selectionList.IndexOf(',');
      if(pos > 0)
      {
        // Remove table name prefix
        selectionList = selectionList.Substring(pos + 1);
      }

      // The comparison with ZIPs ignores case.
      if(String.Compare(selectionList, "ZIPs", StringComparison.OrdinalIgnoreCase) != 0)
      {
        tableName = string.Empty;
        fieldName = string.Empty;
        focusSet = false;
      }
      GardatraMain.Container.ResolveType<IZipViewController>().FocusChanged(tableName, fieldName, selectionList, focusSet);
    }

    public void SetKeyboardNavigationMode(bool isKeyboardNavigationModeActive)
    {
      GardatraMain.GardatraStatusInfo.KeyboardNavigationMode = isKeyboardNavigationModeActive;
    }

    /// <summary>
    /// Maps scope members by name; any value without a case becomes Default.
    /// </summary>
    private DisplayFormatScope ConvertDisplayFormatScope(APDisplayFormatScope scope)
    {
      DisplayFormatScope result = DisplayFormatScope.Default;
      switch(scope)
      {
        case APDisplayFormatScope.AddressProperties:
          result = DisplayFormatScope.AddressProperties;
          break;
        case APDisplayFormatScope.Campaings:
          result = DisplayFormatScope.Campaings;
          break;
        case APDisplayFormatScope.DataView:
          result = DisplayFormatScope.DataView;
          break;
        case APDisplayFormatScope.EMail:
          result = DisplayFormatScope.EMail;
          break;
        case APDisplayFormatScope.ForeignKeyFields:
          result = DisplayFormatScope.ForeignKeyFields;
          break;
        case APDisplayFormatScope.MessagingSystem:
          result = DisplayFormatScope.MessagingSystem;
          break;
        case APDisplayFormatScope.PhoneSystem:
          result = DisplayFormatScope.PhoneSystem;
          break;
        case APDisplayFormatScope.ProjectMadator:
          result = DisplayFormatScope.ProjectMadator;
          break;
        case APDisplayFormatScope.SalesProjects:
          result = DisplayFormatScope.SalesProjects;
          break;
        case APDisplayFormatScope.SchedulerLocation:
          result = DisplayFormatScope.SchedulerLocation;
          break;
        case APDisplayFormatScope.SchedulerNotes:
          result = DisplayFormatScope.SchedulerNotes;
          break;
        case APDisplayFormatScope.SchedulerSubject:
          result = DisplayFormatScope.SchedulerSubject;
          break;
        case APDisplayFormatScope.SchedulerWithPerson:
          result = DisplayFormatScope.SchedulerWithPerson;
          break;
      }

      return result;
    }

    /// <summary>
    /// Reads the ISFOREIGN column only when group addresses are enabled; otherwise, or for an
    /// unknown address, the result is false. Errors are logged and rethrown.
    /// </summary>
    public bool IsForeign(int adressId)
    {
      try
      {
        var foreign = false;
        if(GardatraMain.Container.ResolveType<IGroupFilterSettings>().GroupAddressesEnabled)
        {
          var adr = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<Address>(adressId);
          // The column value must be a boxed int, and any non-zero value means foreign.
          if(adr != null)
            foreign = (int)adr.GetMemberValue("ISFOREIGN") != 0;
        }
        return foreign;
      }
      catch(Exception er)
      {
        GardatraMain.Logger.Error("Error in IsForeign: ", er);
        throw;
      }
    }

    /// <summary>
    /// The count includes one extra entry for the standard group filter, matching the names listed
    /// by GetGroupFilterPluginName; for example, two plugins give 3.
    /// </summary>
    public int GetGroupFilterCount()
    {
      IGroupFilterSettings groupFilterSettings = GardatraMain.Container.ResolveType<IGroupFilterSettings>();

      int result = 0;

      if(groupFilterSettings.GroupFilterPlugins != null)
      {
        result = groupFilterSettings.GroupFilterPlugins.Count();
      }

      return result + 1;
    }

    public bool GetGroupFilterPluginActive()
    {
      IGroupFilterSettings groupFilterSettings = GardatraMain.Container.ResolveType<IGroupFilterSettings>();
      return groupFilterSettings.GroupFilterPluginActive;
    }

    /// <summary>
    /// Index 0 is the standard filter caption, and the plugins follow in their order. An
    /// out-of-range index, or no plugin list at all, gives an empty string.
    /// </summary>
    public string GetGroupFilterPluginName(int index)
    {
      IGroupFilterSettings groupFilterSettings = GardatraMain.Container.ResolveType<IGroupFilterSettings>();

      string result = string.Empty;

      if(groupFilterSettings.GroupFilterPlugins != null)
      {
        var pluginNames = new List<string>();
        pluginNames.Add(Resources.StandardGroupFilterCaption);

        foreach(IGroupFilterPlugin plugin in groupFilterSettings.GroupFilterPlugins)
        {
          pluginNames.Add(plugin.Name);
        }

        if(index >= 0 && index < pluginNames.Count)
        {
          result = pluginNames[index];
        }
      }

      return result;
    }

    /// <summary>
    /// Returns an empty string when no plugin is active.
    /// </summary>
    public string GetActiveGroupFilterPluginName()
    {
      IGroupFilterSettings groupFilterSettings = GardatraMain.Container.ResolveType<IGroupFilterSettings>();
      IGroupFilterPlugin activePlugin = groupFilterSettings.ActiveGroupFilterPlugin;
      string result = string.Empty;

      if(activePlugin != null)
      {
        result = activePlugin.Name;
      }

      return result;
    }

    /// <summary>
    /// The plugin is chosen by name, and the default unit of work is passed along.
    /// </summary>
    public void SetGroupFilterPlugin(string pluginName)
    {
      IGroupFilterSettings groupFilterSettings = GardatraMain.Container.ResolveType<IGroupFilterSettings>();
      groupFilterSettings.SetGroupFilterPlugin(pluginName, GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork);
    }

    /// <summary>
    /// Sums, over all child tables, the rows that point at the record through qualifying foreign
    /// key fields. The logical name is expected with its leading comma, because it is matched
    /// against ",ADDITIONAL" and ",FREE". Errors are logged and give 0.
    /// </summary>
    public int GetCountChildEntrysToDeleteByParentDelete(string tableLogicalName
                                                       , int recordId)
    {
     try
      {
        int count = 0;
        var infos = new List<InfoAboutEntrysToDelete>();
        TableInfo tab = this._databaseSchema.GetTableByName(tableLogicalName);
        if(tab != null)
        {
          foreach(TableInfo child in this._databaseSchema.GetChildTables(tab))
          {
            foreach(FieldInfo field in child.FieldCollection)
            {
              //считаем совпадения для дополнительных адресов - например при удалении GROUP (доп адресов) проверяем child.ADDITIONAL(адреса дополнительные)
              bool isChildTable = false;
              if(tableLogicalName.Contains(",ADDITIONAL")
                 && (field.Type == FieldType.ForeignKey)
                 && (field.ParentField.Table.ID == tab.ID))
              {
                isChildTable = true;
              }

              //считаем совпадения для дополнительных адресов - например при удалении DLG проверяем child.FREE(дополнительные адреса с фиксированными присоединениями - не группы!)
              if(tableLogicalName.Contains(",FREE")
                 && (field.Type == FieldType.FK)
                 && (field.MembershipExt.HasFlag(FieldMemberShipExt.ReturnSourceDataOnCopy) == false)
                 && (field.ParentField.Table.ID == tab.ID))
              {
                isChildTable = true;
              }

              // A field can meet both conditions, but the single flag makes it count only once.
              if(isChildTable)
              {
                // One COUNT query runs for each qualifying field, for example select count(FK1)
                // From ADDITIONAL2 where FK1 = 42.
                string strSql = @"select count({1}) From {0} where {1} = {2}";
                strSql = string.Format(strSql
                                     , child.LogicalName
                                     , field.LogicalName
                                     , recordId);
                count = Convert.ToInt32(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.ExecuteScalar(strSql));

                infos.Add(new InfoAboutEntrysToDelete {Table = child, Count = count});
              }
            }
          }
        }

        // сумируем всё в одно число
        count = 0;
        foreach(InfoAboutEntrysToDelete i in infos)
        {
          count += i.Count;
        }

        return count;
      }
      catch(Exception ex)
      {
        GardatraMain.Logger.Error("Error in GetCountChildEntrysToDeleteByParentDelete" , ex);
        return 0;
      }
    }

    /// <summary>
    /// Holds one child table together with the number of rows found for one of its fields.
    /// </summary>
    internal class InfoAboutEntrysToDelete
    {
      public TableInfo Table { get; set; }

      public int Count { get; set; }
    }

   #region private methods

    /// <summary>
    /// User-scope settings are stored in the system database under a name suffixed with the current
    /// user's short name; a missing setting reads as an empty string.
    /// </summary>
    private string GetUserSettings(string name)
    {
      string result = String.Empty;
      _dbSettings.ReadValueApSettings(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB, ValnoRo.Database.SettingsScope.User, BuildUserSettingsName(name), ref result);
      return result;
    }

    private void SaveUserSettings(string name
                                , string value)
    {
      _dbSettings.WriteValueApSettings(GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB, ValnoRo.Database.SettingsScope.User, BuildUserSettingsName(name), value);
    }

    /// <summary>
    /// For example, "DefaultAddressGroup" for user short name "ABC" becomes
    /// "DefaultAddressGroup_ABC".
    /// </summary>
    private string BuildUserSettingsName(string name)
    {
      return name + "_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;
    }

    /// <summary>
    /// Deletes the matching Setting object directly and commits the system unit of work
    /// immediately; a missing setting is ignored.
    /// </summary>
    private void DeleteUserSettings(string name)
    {
      var criteria = CriteriaOperator.Parse("PropertyName=? And Scope=?", BuildUserSettingsName(name), ValnoRo.Database.SettingsScope.User);
      var setting = GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.FindObject<Setting>(criteria);
      if(setting != null)
      {
        setting.Delete();
        GardatraMain.UnitOfWorkProvider.UnitOfWorkSystemDB.CommitChanges();
      }
    }

   #endregion
  }
}
