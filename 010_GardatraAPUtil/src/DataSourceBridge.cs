using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.BusinessObjects;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Data;
using ValnoRo.Database.Exceptions;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Database.Interfaces.Schema;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;
using ValnoRo.HistoryList;
using ValnoRo.Permissions;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.PersonalData.Interfaces;
using ValnoRo.UnitOfWorkManagement;

namespace Gardatra.APUtil
{
  /// <summary>
  /// The Data source bridge, used to access the gardatra database from VBScript.
  /// </summary>
  [SuppressMessage( "Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable" )]
  [ComVisible( true )]
  [ClassInterface( ClassInterfaceType.None )]
  [Guid( "E56F6B4F-2A6E-47D1-8720-A048F2218B5A" )]
  [ProgId( "Gardatra.APUtil.DataSourceBridge" )]
  public class DataSourceBridge : IDataSourceBridge
  {
    #region private fields

    private IDatabaseController databaseController;
    private readonly IDatabaseViewModel databaseViewModel;
    private readonly IDatabaseSchema databaseSchema;

    #endregion

    #region public methods

    /// <summary>
    /// Initializes a new instance of the <see cref="T:System.Object"/> class.
    /// </summary>
    /// <remarks>This is used for OLE-Automation interface.</remarks>
    public DataSourceBridge()
    {
      this.databaseController = GardatraMain.Container.ResolveType<IDatabaseController>();
      this.databaseViewModel = GardatraMain.Container.ResolveType<IDatabaseViewModel>();
      this.databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
    }

    #region IDataSourceBridge implementation

    /// <summary>
    /// Registers the data source.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="filterCriteria">The filter criteria.</param>
    /// <returns>The new datasource id.</returns>
    public int RegisterDataSource( string tableName, string filterCriteria )
    {
      var id = 0;
      var info = new DataSourceInfo( tableName, filterCriteria );
      var ds = this.databaseController.RegisterDataSource( GardatraDatabaseType.Addresses, info, null, false );
      if( ds != null )
        id = ds.DataSourceId;

      return id;
    }

    /// <summary>
    /// Unregisters the data source.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns><c>true</c> if the operation is successful, otherwise <c>false</c>.</returns>
    public bool UnRegisterDataSource( int dataSourceId )
    {
      var ret = false;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
        ret = this.databaseController.UnregisterDataSource( ds );

      return ret;
    }

    ///<summary>The method is deprecated, please use the DataSource's <see cref="M:IDataSourceBridge.ReloadFiltered(System.Int32,System.String,System.Boolean)">ReloadFiltered()</see> method.</summary>
    /// <summary>
    /// Reloads the data source with default filter.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="setCurrentRecord">if set to <c>true</c> positions the current record pointer to the underlying current record, otherwise <c>false</c>.</param>
    public void Reload( int dataSourceId, bool setCurrentRecord )
    {
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        var record = setCurrentRecord ? ds.CurrentRecord : null;
        ds.Reload( true );

        if( setCurrentRecord )
          ds.SetCurrentRecord( record?.CurrentId );
      }
    }

    /// <summary>
    /// Reloads the data source with the specified filter.

    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="filterString">The filter string.</param>
    /// <param name="setCurrentRecord">if set to <c>true</c> positions the current record pointer to the underlying
    /// <see cref="IDataSourceBridge.SetCurrentId">current record</see>, otherwise <c>false</c>.</param>
    public void ReloadFiltered( int dataSourceId, string filterString, bool setCurrentRecord )
    {
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        try
        {
          if( (ds.TableName == "AP_OM_OPPORTUNITY") || (ds.TableName == "AP_OM_OPPORTUNITY_PRODUCT") )
            return;
          var probe = DevExpress.Data.Filtering.CriteriaOperator.Parse( filterString );
          var record = setCurrentRecord ? ds.CurrentRecord : null;
          ds.Reload( probe, false );

          if( setCurrentRecord )
            ds.SetCurrentRecord( record?.CurrentId );
        }
        catch( Exception err )
        {
          GardatraMain.Logger.Error( "Error in DatasourceBridge.ReloadFiltered: ", err );
        }
      }
    }

    /// <summary>
    /// Gets the current filter which is used for the datasource.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns>The current filter criteria.</returns>
    public string GetCurrentFilter( int dataSourceId )
    {
      var ret = string.Empty;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
        ret = ds.FilterCriteriaTemplate;

      return ret;
    }

    /// <summary>
    /// Gets the record count for the datasource (with current filter).
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns>The record count.</returns>
    public int GetRecordCount( int dataSourceId )
    {
      var ret = 0;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
        ret = ds.GetRecordCount();

      return ret;
    }

    /// <summary>
    /// Gets the record count for the datasource using both the datasource filter and the
    /// whereFilter, both are AND'ed.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="whereFilter">The WHERE filter [, is interpreted on a per ID basis]</param>
    /// <returns>The record count.</returns>
    public int GetRecordCountUsingWhere( int dataSourceId, string whereFilter )
    {
      var ret = 0;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        try
        {
          // Produce the complete WHERE clause containing the DS's filters
          var whereClause = "";
          foreach( var filter in ds.Filters )
          {
            if( filter.Value != null )
            {
              var value = filter.Value;
              if( !string.IsNullOrEmpty( whereClause ) )
                whereClause += @" AND ";
              whereClause += $"({value})";
            }
          }
          if( string.IsNullOrEmpty( whereClause ) )
            whereClause = "(1=1)";

          var sqlStm = $"SELECT COUNT(*) FROM {ds.TableName} WHERE ({whereClause}) AND ({whereFilter})";
          ret = (int) this.databaseController.ExecuteScalar( GardatraDatabaseType.Addresses, sqlStm, null );
        }
        catch( Exception err )
        {
          GardatraMain.Logger.Error(
            "Error in DatasourceBridge.GetRecordCountUsingWhere: ", err );
        }
      }

      return ret;
    }

    /// <summary>
    /// Gets the value of the specified field of the current record from the data source.
    /// For view fields in the database view of the datasource use the parameter useView.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="fieldName">Name of the field, optionally prefixed with comma (,) as an indicator of a UDF field.</param>
    /// <param name="useView">if set to <c>true</c> uses view fields in the view layout of the datasource, otherwise <c>false</c>.</param>
    /// <returns>The field value.</returns>
    public object GetFieldValue( int dataSourceId, string fieldName, bool useView )
    {
      object ret = null;

      var commaPos = fieldName.IndexOf( ',' );
      var field = commaPos >= 0 ? fieldName.Substring( commaPos + 1 ) : fieldName;
      if( !string.IsNullOrEmpty( field ) )
      {
        if( useView )
        {
          var record = this.databaseViewModel.GetViewRecord( dataSourceId, false );
          if( record != null )
          {
            try
            {
              ret = record.GetValue( field );
            }
            catch
            {
              // ignored
            }
          }
        }
        else
        {
          var ds = GetDataSource( dataSourceId );
          if( ds?.CurrentRecord != null )
          {
            // Query table : only return an empty dataset
            if( (ds.TableName == "AP_OM_OPPORTUNITY") || (ds.TableName == "AP_OM_OPPORTUNITY_PRODUCT") )
              return null;

            var record = ds.CurrentRecord;
            try
            {
              if( field.StartsWith( "{" ) )
              {
                var pi = record.ClassInfo.OwnMembers.FirstOrDefault(p => string.Equals(p.Name, field, StringComparison.InvariantCultureIgnoreCase));
                if(pi != null)
                  field = pi.Name;
              }

              ret = record.GetMemberValue( field );
            }
            catch
            {
              // ignored
            }
          }
        }

        if( ret != null )
        {
          if( field.ToUpper().StartsWith( "FK" ) && ret is DynamicClass )
            ret = ((DynamicClass) ret).CurrentId;

          if( ret is Guid )
            ret = ((Guid) ret).ToString( "B" );
        }
      }

      return ret;
    }

    /// <summary>
    /// Sets the value of the specified field of the current record from the data source.
    /// For view fields in the database view of the datasource use the parameter useView.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="fieldName">Name of the field, optionally prefixed with comma (,) as an indicator of a UDF field.</param>
    /// <param name="useView">if set to <c>true</c> uses view fields in the view layout of the datasource, otherwise <c>false</c>..</param>
    /// <param name="newValue">The new value.</param>
    /// <returns><c>true</c> if the operation is successful, otherwise <c>false</c>.</returns>
    public bool SetFieldValue( int dataSourceId, string fieldName, bool useView, object newValue )
    {
      var ret = false;
      var field = fieldName.TrimStart( ',' );

      if( useView )
      {
        var record = this.databaseViewModel.GetViewRecord( dataSourceId, false );
        if( record != null )
        {
          try
          {
            record.SetValue( field, newValue );
            ret = true;
          }
          catch( Exception ex )
          {
            GardatraMain.Logger.Error( $"Error in Gardatra.APUtil.DataSourceBridge.{nameof(SetFieldValue)}({fieldName}, {newValue})", ex );
          }
        }
      }
      else
      {
        var ds = GetDataSource( dataSourceId );
        if( ds?.CurrentRecord != null )
        {
          var record = (DynamicClass) ds.CurrentRecord;
          try
          {
            // If field is a fk or a fake fk, then it might be DBNull to clear the association
            if( field.ToUpper().StartsWith( "FK" ) )
            {
              if( newValue is DBNull )
                record.SetObjectPropertyByID( field, null );
              else if( newValue is int )
                record.SetObjectPropertyByID( field, newValue );
              else
                record.SetMemberValue( field, newValue );
            }
            else
            {
              record.SetMemberValue( field, newValue );
            }

            ret = true;
          }
          catch
          {
            // ignored
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Checks if the specified field or the current record are changed.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="fieldName">Name of the field, which should be checked.
    /// If the name is <code>null</code> then the result indicates, if any of the values in the current record were changed.
    /// </param>
    /// <returns><c>true</c> if the specified field or the current record were changed; otherwise, <c>false</c>.</returns>
    public bool IsFieldChanged( int dataSourceId, string fieldName )
    {
      var ret = false;
      try
      {
        var record = this.databaseViewModel.GetViewRecord( dataSourceId, false );
        if( record != null )
          ret = fieldName == null ? record.IsChanged : record.IsFieldChanged( fieldName );
      }
      catch
      {
        // ignored
      }

      return ret;
    }

    /// <summary>
    /// Adds the new record.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="parentRecordId">The parent's record id.</param>
    /// <returns>0 if succeeded, 1 if failed</returns>
    public int AddNew( int dataSourceId, int parentRecordId, string relationFiled )
    {
      var ret = false;
      var ds = GetDataSource( dataSourceId );

      // The event DoAfterPositionChanged is dirty in gardatra. Sometimes RecordCount is not updated.
      // BCHECK event occures between here and DoAfterPositionChanged so the latter can't be used to get RecordCount
      // then. GetRecordCount() is called here to make sure the datasource is up-to-date here.
      ds.GetRecordCount();

      var dsFilterTemplateOld = ds.Filter;
      var ignoreDuplicObjectsOld = this.databaseController.GetDatasourceOption<bool>( dataSourceId, DatasourceOption.IgnoreInputRequiredFieldsOnCommit );
      var ignoreRecordChangedOld = this.databaseController.GetDatasourceOption<bool>( dataSourceId, DatasourceOption.IgnoreDoubletCheckOnCommit );

      try
      {
        this.databaseController.SetDatasourceOption( dataSourceId, DatasourceOption.OperatesOnView, true );

        this.databaseController.SetDatasourceOption( dataSourceId, DatasourceOption.IgnoreInputRequiredFieldsOnCommit, true );
        this.databaseController.SetDatasourceOption( dataSourceId, DatasourceOption.IgnoreDoubletCheckOnCommit, true );
        this.databaseController.SetDatasourceOption( dataSourceId, DatasourceOption.CommitChangesOnPositionChange, true );

        this.databaseController.CreateNewRecord( dataSourceId );
        ret = true;
      }
      catch( Exception ex )
      {
        GardatraMain.Logger.Error( "Error in DatasourceBridge.AddNew: ", ex );
      }
      finally
      {
        this.databaseController.SetDatasourceOption( dataSourceId, DatasourceOption.IgnoreInputRequiredFieldsOnCommit, ignoreDuplicObjectsOld );
        this.databaseController.SetDatasourceOption( dataSourceId, DatasourceOption.IgnoreDoubletCheckOnCommit, ignoreRecordChangedOld );
        this.databaseController.SetDatasourceOption( dataSourceId, DatasourceOption.OperatesOnView, false );
        this.databaseController.SetDatasourceOption( dataSourceId, DatasourceOption.CommitChangesOnPositionChange, false );
      }

      if( ret )
      {
        ds.GetRecordCount();

        // Set parent if any
        if( (parentRecordId != 0) && !string.IsNullOrEmpty( relationFiled ) )
        {
          SetFieldValue( dataSourceId, relationFiled, false, parentRecordId );
        }
        else if( string.IsNullOrEmpty( relationFiled ) && (parentRecordId > 0) )
        {
          var dsFilter = ds.FilterCriteriaTemplate;
          if( dsFilter.StartsWith( "SUPERID" ) )
            SetFieldValue( dataSourceId, "SUPERID", false, parentRecordId );
        }
      }

      return ret == false ? 1 : 0;
    }

    /// <summary>
    /// Deletes the current record on the data source.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns>
    /// If the current record was not deleted due to violation error, the error number indicating the type of violation is returned,
    /// if it was not deleted for another reason <c>-1</c>. Otherwise 0 is returned.
    /// </returns>
    public int Delete( int dataSourceId )
    {
      var ret = 0;
      try
      {
        var ds = GetDataSource( dataSourceId );

        ds.DeleteRecord(ds.CurrentRecord);
        ds.Commit();
      }
      catch( GardatraDatabaseException )
      {
        ret = (int) APDatabaseErrors.ErrCantDeleteMainRecord;
      }
      catch( Exception err )
      {
        GardatraMain.Logger.Error( "Error in DatasourceBridge.Delete: ", err );
        ret = -1;
      }

      return ret;
    }

    /// <summary>
    /// Deletes all records of the given data source for the currentFilter.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="currentFilter">The actual filter criteria of the existing user interfcae data source. This is usd
    /// if only records for the specified filter should be deleted. Set NULL or empty string if all records
    /// should be deleted due to the datasource's filter. </param>
    /// <returns><c>0</c>.</returns>
    public int DeleteAll( int dataSourceId, string currentFilter )
    {
      var ret = 0;
      var isQueried = false;
      var ds = GetDataSource( dataSourceId );
      if( ds.Filters[DataSourceFilterType.Query] != null )
        isQueried = true;

      var filterByPrimaryDatabaseTablePermission = false;
      var whereSql = this.databaseController.GetSqlWhereStatement( ds.TableName, true );
      var tableName = ds.TableName;

      if( !string.IsNullOrEmpty( currentFilter ) )
        whereSql = $"({whereSql}) AND ({currentFilter})";

      if( isQueried )
      {
        var queryTable = GardatraMain.Container.ResolveType<IQueryInfo>()
         .QueryTableName;
        if( !string.IsNullOrEmpty( whereSql ) )
          whereSql += " AND ";
        whereSql += string.Format( " ( [ID] IN (SELECT [QUERIED_ID] FROM [{0}]))", queryTable );

        var sett = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork
          .FindObject<Setting>(
            DevExpress.Data.Filtering.CriteriaOperator.Parse( "UPPER([PropertyName])=?", "HIERARCHY" ) );
        if( sett != null && string.CompareOrdinal( sett.PropertyValue.ToUpper(), "TRUE" ) == 0 )
        {
          filterByPrimaryDatabaseTablePermission = true;
        }
      }

      var sql = "DELETE FROM [" + tableName + "] " + (string.IsNullOrEmpty( whereSql ) ? "" :
        "WHERE") + " " + whereSql;

      if( GardatraMain.GardatraStatusInfo.PbdActive )
        GardatraMain.Container.ResolveType<IPersonalDataController>().DeleteAuditEntriesForRecord2( sql );

      try
      {
        this.databaseController.ExecuteSql( GardatraDatabaseType.Addresses, sql, null, 120 );
        // reload the datasource because it contains deleted records now
        ds.Reload( true );
      }
      catch( Exception err )
      {
        GardatraMain.Logger.Debug( err );
        filterByPrimaryDatabaseTablePermission = false;
      }

      if( filterByPrimaryDatabaseTablePermission )
      {
        ReorgMainSubMark( ds.Session.InnerSession );
      }
      return ret;
    }


    /// <summary>
    /// Deletes all records of the given data source for the currentFilter.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="currentFilter">The actual filter criteria of the existing user interfcae data source. This is usd
    /// if only records for the specified filter should be deleted. Set NULL or empty string if all records
    /// should be deleted due to the datasource's filter. </param>
    /// <returns><c>0</c> if the operation succeeded, otherwise <c>-1</c>, 1 if one or more subaddress are existing,
    /// <c>-99</c> if dependent records may not be changed.</returns>
    public int DeleteAll2( int dataSourceId, string currentFilter, bool checkForSubAddresses )
    {
      int ret = 0;
      bool queryOn = false;
      int countQueried = 0;
      IGardatraDataSource ds = GetDataSource(dataSourceId);
      if (ds.Filters[DataSourceFilterType.Query] != null)
        queryOn = true;

      bool filterByPrimaryDatabaseTablePermission = false;
      string whereSql = databaseController.GetSqlWhereStatement(ds.TableName, true);
      string tableName = ds.TableName;

      if (!string.IsNullOrEmpty(currentFilter))
        whereSql = "(" + whereSql + ") AND (" + currentFilter + ")";

      if (queryOn)
      {
        var queryInfo = GardatraMain.Container.ResolveType<IQueryInfo>();
        var queryTable = queryInfo.QueryTableName;
        countQueried = queryInfo.GetQueryCount(); // could be a costly operation


        if (!string.IsNullOrEmpty(whereSql))
          whereSql += " AND ";
        whereSql += " ( [ID] IN (SELECT [QUERIED_ID] FROM [" + queryTable + "]))";

        Setting sett = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.FindObject<Setting>(
          DevExpress.Data.Filtering.CriteriaOperator.Parse("UPPER([PropertyName])=?", "HIERARCHY"));
        if (sett != null && string.CompareOrdinal(sett.PropertyValue.ToUpper(), "TRUE") == 0)
        {
          // Check for sub addresses
          if (checkForSubAddresses)
          {
            string strQueryHierarchy =
              @"SELECT COUNT([ADDRESSES].[MAINID])
              FROM [%QUERYTABLE%] AS Q1 INNER JOIN ([%QUERYTABLE%] RIGHT JOIN [ADDRESSES] ON [%QUERYTABLE%].[QUERIED_ID] = [ADDRESSES].[ID]) ON Q1.[QUERIED_ID] = [ADDRESSES].[MAINID]
              WHERE ((([ADDRESSES].[MAINID]) In (SELECT [ADDRESSES].[MAINID]
              FROM [ADDRESSES]
              GROUP BY [ADDRESSES].[MAINID], [MAINSUBMARK] HAVING [MAINID] <> 0 AND [MAINSUBMARK]='H')) AND (([%QUERYTABLE%].[QUERIED_ID]) Is Null) AND (([ADDRESSES].[MAINSUBMARK])='N'))";

            strQueryHierarchy = strQueryHierarchy.Replace("%QUERYTABLE%", queryTable);
            Object subCount = databaseController.ExecuteScalar(GardatraDatabaseType.Addresses, strQueryHierarchy, null);
            if ((int) subCount > 0)
              return 1;
          }

          filterByPrimaryDatabaseTablePermission = true;
        }

        if (!CheckAdditionalAndFKPermissions(queryTable))
          return -99;
      }

      var userName = GardatraMain.GardatraStatusInfo.CurrentUserShortName ?? string.Empty;
      var sql = $"UPDATE [{tableName}] SET MODIFIEDBY = @user {(string.IsNullOrEmpty(whereSql) ? "" : "WHERE")} {whereSql}";

      // Updates MODIFIED fields ...
      this.databaseController.ExecuteSql(
        GardatraDatabaseType.Addresses,
        sql,
        new[] { new SqlParameter( "@user", userName ) },
        queryOn && (countQueried >= 5000) ? 0
        // No timeout in case affected record count is high
        : 120
        );

      var table = ds.CurrentRecord.GetTableDefintion();
      var primaryFieldName = table.GetKeyFieldname();
      var lstFields = databaseSchema.GetChildFields( table ).Where( f =>
        (f.Type == FieldType.FK) ||
        (f.Type == FieldType.UserAssociation) ||
        (f.Type == FieldType.UserAssociationTargetList) ).ToList();
      lstFields.ForEach( f =>
      {
        // query User-Related group table field if any
        var groupUserField =
          f.Table.FieldCollection.FirstOrDefault(
          x => x.Type == FieldType.GroupRefPersistent )?.LogicalName;

        if( string.IsNullOrEmpty( groupUserField ) == false )
        {
          var sql1 =
            $"UPDATE [{f.Table.LogicalName}] SET [{groupUserField}] = @user" +
            $" WHERE [{f.Table.LogicalName}].[{f.LogicalName}] = @id";
          var sqlParams = new[]
          {
            new SqlParameter( "@user", userName ),
            new SqlParameter( "@id", ds.CurrentRecord.GetMemberValue( primaryFieldName ) ?? DBNull.Value )
          };
          this.databaseController.ExecuteSql( GardatraDatabaseType.Addresses, sql1, sqlParams, queryOn && (countQueried >= 5000) ? 0
        // No timeout in case affected record count is high
        : 120);
        }
      } );

      var sqlDel = $"DELETE FROM [{tableName}] {(string.IsNullOrEmpty(whereSql) ? "" : "WHERE")} {whereSql}";

      if (GardatraMain.GardatraStatusInfo.PbdActive)
        GardatraMain.Container.ResolveType<IPersonalDataController>().DeleteAuditEntriesForRecord2( sqlDel );

      try
      {
        if (queryOn && (countQueried >= 5000))
        {
          StartWaitForm(Properties.Resources.WaitFormDisplayText_DelitingEntries, Properties.Resources.WaitFormCaption_DelitingEntries);
        }
        this.databaseController.ExecuteSql(GardatraDatabaseType.Addresses, sqlDel, null, queryOn && (countQueried >= 5000) ? 0
          // No timeout in case affected record count is high
        : 120);
      }
      catch( Exception err )
      {
        GardatraMain.Logger.Debug( err );
        filterByPrimaryDatabaseTablePermission = false;
        ret = -1;
      }
      finally
      {
        if (queryOn && (countQueried >= 5000))
        {
          StopWaitForm();
        }
      }
      if( filterByPrimaryDatabaseTablePermission )
      {
        ReorgMainSubMark( ds.Session.InnerSession );
      }
      return ret;
    }

    private void StartWaitForm(string displayText, string captionText)
    {
      // Start wait form
      DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(GardatraMain.MainForm, typeof(Gardatra.CommonUI.Dialogs.CustomWaitForm), false, false, DevExpress.XtraSplashScreen.SplashFormStartPosition.CenterScreen);
      DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption(captionText);
      DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(displayText);
    }
    private void StopWaitForm()
    {
      DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
    }

    /// <summary>
    /// Checks additional and fk references on delete
    /// </summary>
    /// <param name="queryname"></param>
    /// <returns></returns>
    private bool CheckAdditionalAndFKPermissions( string queryname )
    {
      var dbpc = GardatraMain.Container.ResolveType<IPermissionController>().GetPrimaryDatabasePermissionController();
      var tbl = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetChildFields( TableInfo.Addresses );
      foreach( var f in (tbl != null ? tbl.ToList() : new List<FieldInfo>()) )
      {
        var tablename = f.Table.LogicalName;
        // all additionals, free fields and subtables
        if (tablename.IndexOf("ADDITIONAL", StringComparison.InvariantCultureIgnoreCase) != -1
            || tablename.IndexOf("SUBTABLE", StringComparison.InvariantCultureIgnoreCase) != -1
            || tablename.IndexOf("FREE", StringComparison.InvariantCultureIgnoreCase) != -1)
        {
          // no delete allowed and/or table can't be changed?
          var r = dbpc.GetTableRight( tablename, false );
          if( !r.HasFlag( TableRight.Update ) )
          {
            // now cout how many entries exists with these values
            if( (int) GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.ExecuteScalar(
              $"SELECT COUNT(ID) FROM dbo.[{f.Table.LogicalName}] WHERE [{f.LogicalName}] IN(SELECT[QUERIED_ID] FROM[{queryname}])" ) > 0 )
              return false;
          }
        }
      }

      return true;
    }
    private void ReorgMainSubMark(GardatraUnitOfWork gardatraUnitOfWork)
    {
      try
      {
        if( gardatraUnitOfWork.UnitOfWorkType != UnitOfWorkType.Addresses )
          throw new NotSupportedException( "Only Address UnitOfWork is allowed" );

        var userName = GardatraMain.GardatraStatusInfo.CurrentUserShortName ?? string.Empty;

        // (Re-)set -2147483647 to 0
        databaseController.ExecuteSql( GardatraDatabaseType.Addresses,
          "UPDATE [ADDRESSES] SET [MAINID] = 0, [MODIFIEDBY] = @user\r\n" +
          "                  WHERE ([MAINID] IS NULL or [MAINID] = - 2147483647)",
          new[] { new SqlParameter( "@user", userName ) }, 120 );

        // Main entries point to their own id
        databaseController.ExecuteSql( GardatraDatabaseType.Addresses,
          "UPDATE [ADDRESSES] SET [MAINID] = [ID], [MODIFIEDBY] = @user \r\n" +
          "                  WHERE ([MAINID] <> [ID]) AND ([MAINSUBMARK] = 'H') AND ([MAINID] <> 0)",
          new[] { new SqlParameter( "@user", userName ) }, 120 );

        // Adopt main child entries flagged with 'N' (if nonexistant)
        databaseController.ExecuteSql( GardatraDatabaseType.Addresses,
          "UPDATE [ADDRESSES] SET [MAINSUBMARK] = 'H', [MAINID] = 0, [MODIFIEDBY] = @user \r\n" +
          "                  WHERE ([ID] IN (\r\n" +
          "                  SELECT [ADDRESSES].[ID] FROM [ADDRESSES]\r\n" +
          "                  LEFT OUTER JOIN [ADDRESSES] ADDRESSES_1 ON [ADDRESSES].[MAINID] = ADDRESSES_1.[ID]\r\n" +
          "                  WHERE ([ADDRESSES].[MAINSUBMARK] = 'N') AND (ADDRESSES_1.[ID] IS NULL)))",
          new[] { new SqlParameter( "@user", userName ) }, 120 );

        // Reorg top-level main entries (which are not actually main entries)
        databaseController.ExecuteSql( GardatraDatabaseType.Addresses, 
          "UPDATE [ADDRESSES] SET [MAINSUBMARK] = 'H', [MAINID] = 0, [MODIFIEDBY] = @user \r\n" +
          "                  WHERE ([ID] IN (\r\n" +
          "                  SELECT MIN([ID]) FROM [ADDRESSES] GROUP BY [MAINID] HAVING (COUNT([MAINID]) = 1)))",
          new[] { new SqlParameter( "@user", userName ) }, 120 );
      }
      catch( Exception err )
      {
        GardatraMain.Logger.Debug( err );
      }
    }

    /// <summary>
    /// Updates the current record in the specified datasource.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="useView">if set to <c>true</c> uses view fields in the view layout of the datasource, otherwise <c>false</c>.</param>
    /// <returns><see cref="IUpdateResult"/>, with ErrorCode = 0 if succeeded,
    ///  otherwise non-zero indicating the reason what failed.</returns>
    public IUpdateResult Update( int dataSourceId, bool useView, int updateFlags )
    {
      var res = new UpdateResult
      {
        ErrorCode = 0
      };
      var duplicateIds = string.Empty;

      var ds = GetDataSource( dataSourceId );
      var keyDsOpts = Guid.NewGuid();
      ds.SaveDatasourceOptions( keyDsOpts );
      if( (updateFlags & (int)APUpdateFlags.IgnoreInputRequired) != 0 )
        ds.SetDatasourceOption( DatasourceOption.IgnoreInputRequiredFieldsOnCommit, true );
      if( (updateFlags & (int)APUpdateFlags.IgnoreHierarchy) != 0 )
        ds.SetDatasourceOption( DatasourceOption.IgnoreHierarchyCheckOnCommit, true );
      if( (updateFlags & (int)APUpdateFlags.IgnoreDuplettes) != 0 )
        ds.SetDatasourceOption( DatasourceOption.IgnoreDoubletCheckOnCommit, true );

      try
      {
        if( useView )
        {
          this.databaseViewModel.GetViewRecord( dataSourceId, false );
          if( !this.databaseViewModel.Save( ds ) )
            res.ErrorCode = (int)APDatabaseErrors.ErrUpdateRecord;
        }
        else
        {
          var lastId = ds.RecordId;
          ds.Commit();
          ds.ReloadRecord( lastId );
        }
      }
      catch( GardatraDatabaseInputRequiredException inputRequired )
      {
        res.InputRequiredFieldName = inputRequired.Field.LogicalName;
        res.ErrorCode = (int) APDatabaseErrors.ErrInputRequired;
      }
      catch( GardatraDatabaseDoubletException doublet )
      {
        duplicateIds = string.Join( ",", doublet.DoubletAddressIds.ToArray() );
        res.ErrorCode = (int) APDatabaseErrors.ErrDuplicateRecord;
      }
      catch( GardatraDatabaseUniqueConstraintException ue )
      {
        var constraintName = ue.ConstraintName;
        var tableInfo    = this.databaseSchema.GetTableByLogicalName( ds.TableName );
        var constraints  = this.databaseSchema.GetUniqueConstraints( tableInfo );
        foreach( var constraint in constraints.UniqueConstraintList.Where( constraint => string.CompareOrdinal( constraint.ConstraintName, constraintName ) == 0 ) )
        {
          res.InputRequiredFieldName = constraint.Description;
          break;
        }
        res.ErrorCode = (int) APDatabaseErrors.ErrUniqueConstraint;
      }
      catch( Exception error )
      {
        GardatraMain.Logger.Error( "Error in DatasourceBridge.Update: ", error );
        res.ErrorCode = (int) APDatabaseErrors.ErrUpdateRecord;
      }

      ds.RestoreDatasourceOptions( keyDsOpts, true );

      if( res.ErrorCode == (int)APDatabaseErrors.ErrDuplicateRecord )
      {
        var filter = $"[ID] IN ({duplicateIds})";
        var duplicatesDataSourceId = RegisterDataSource( ds.TableName, filter );
        res.DuplicatesDataSourceId = duplicatesDataSourceId;
      }

      return res;
    }


    /// <summary>
    /// Gets the sort order.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns>The column which is used for sorting.</returns>
    public string GetSortOrder( int dataSourceId )
    {
      var ds = GetDataSource( dataSourceId );
      if( ds?.SortingInfo != null && ds.SortingInfo.SortColumns.Any() )
        return ds.SortingInfo.SortColumns.ElementAt( 0 )
          .ColumnName;

      return "";
    }

    public bool GetSortOrderDirection( int dataSourceId )
    {
      var ds = GetDataSource( dataSourceId );

      return ds?.SortingInfo != null && ds.SortingInfo.SortColumns.Any() && !ds.SortingInfo.SortColumns.ElementAt(0).Ascending;
    }

    /// <summary>
    /// Sets the sort order.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="sortOrder">The name of the sort field.</param>
    /// <param name="sortDescending">if set to <c>true</c> use a descending sort order.</param>
    public void SetSortOrder( int dataSourceId, string sortOrder, bool sortDescending )
    {
      var ds = GetDataSource( dataSourceId );
      ds?.SetSortOrder( sortOrder, sortDescending );
    }

    /// <summary>
    /// Moves the first record in the datasource.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns><c>true</c> if the operation is successful, otherwise <c>false</c>.</returns>
    public bool MoveFirst( int dataSourceId )
    {
      var ret = false;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        ds.Position = 0;
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// Moves the next record in the datasource.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns><c>true</c> if the operation is successful, otherwise <c>false</c>.</returns>
    public bool MoveNext( int dataSourceId )
    {
      var ret = false;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        var currNo = ds.Position;
        var totalNo = ds.GetRecordCount();
        if( currNo < (totalNo - 1) )
        {
          ds.Position = currNo + 1;
          ret = true;
        }
      }

      return ret;
    }

    /// <summary>
    /// Moves the previous record in the datasource.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns><c>true</c> if the operation is successful, otherwise <c>false</c>.</returns>
    public bool MovePrevious( int dataSourceId )
    {
      var ret = false;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        var currNo = ds.Position;
        if( currNo > 0 )
        {
          ds.Position = currNo - 1;
          ret = true;
        }
      }

      return ret;
    }

    /// <summary>
    /// Moves the last record in the datasource.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns><c>true</c> if the operation is successful, otherwise <c>false</c>.</returns>
    public bool MoveLast( int dataSourceId )
    {
      var ret = false;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        var totalNo = ds.GetRecordCount();
        if( totalNo > 0 )
        {
          ds.Position = totalNo - 1;
          ret = true;
        }
      }

      return ret;
    }

    /// <summary>
    /// Sets the position in the datasource to the record with the specified id.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="currId">The id for positioning.</param>
    /// <returns><c>true</c> if the operation is successful, otherwise <c>false</c>.</returns>
    public bool SetCurrentId( int dataSourceId, int currId )
    {
      var ret = false;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        try
        {
          ds.SetCurrentRecord( currId );
          ret = true;
        }
        catch
        {
          // ignored
        }
      }

      return ret;
    }


    /// <summary>
    /// Checks if the current record is queried.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns><c>true</c> if the record is queried, otherwise <c>false</c>.</returns>
    public bool IsQueried( int dataSourceId )
    {
      var ret = false;
      var ds = GetDataSource( dataSourceId );
      if( (ds != null) && (string.Compare( ds.TableName, "ADDRESSES", StringComparison.OrdinalIgnoreCase ) == 0) )
      {
        try
        {
          var iPrimaryUoW = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
          var record = iPrimaryUoW.GetObjectByKey<AddressView>( ds.RecordId );
          ret = record.QUERIED_ID != 0;
        }
        catch( Exception error )
        {
          GardatraMain.Logger.Error( "Error in DatasourceBridge.IsQueried: ", error );
        }
      }

      return ret;
    }


    /// <summary>
    /// Checks if the current record is a foreign group
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns><c>true</c> if the record is a foreign group, otherwise <c>false</c>.</returns>
    public bool IsForeignGroup( int dataSourceId )
    {
      try
      {
        var ret = false;
        var groupsEnabled = GardatraMain.Container.ResolveType<IGroupFilterSettings>()
         .GroupAddressesEnabled;
        if( groupsEnabled )
        {
          var ds = GetDataSource( dataSourceId );
          if( (ds != null) &&
              (string.Compare( ds.TableName, "ADDRESSES", StringComparison.OrdinalIgnoreCase ) == 0) )
          {
            var value = (int) (ds.CurrentRecord?.GetMemberValue( "ISFOREIGN" ) ?? 0);
            ret = value != 0;
          }
        }

        return ret;
      }
      catch( Exception err )
      {
        GardatraMain.Logger.Error( "Error in IsForeign: ", err );
        throw;
      }
    }

    /// <summary>
    /// Gets the state of the data source's query.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns><c>true</c> if the query is ON, otherwise <c>false</c>.</returns>
    public bool GetQueryOn( int dataSourceId )
    {
      var ret = false;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        ret = ds.Filters[DataSourceFilterType.Query] != null;
      }

      return ret;
    }

    /// <summary>
    /// Sets the state of the data source's query.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="queryOn">if set to <c>true</c> the query will be turned ON.</param>
    /// <param name="reloadDataSource">if set to <c>true</c> the data source will be reloaded.</param>
    public bool SetQueryOn( int dataSourceId, bool queryOn, bool reloadDataSource )
    {
      var ret = false;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        try
        {
          var record = reloadDataSource ? ds.CurrentRecord : null;

          if( queryOn )
          {
            var queryCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse( "QUERIED_ID!=0" );
            ds.Filters[DataSourceFilterType.Query] = queryCriteria;
          }
          else
          {
            ds.Filters[DataSourceFilterType.Query] = null;
          }

          if( reloadDataSource )
          {
            ds.Reload( false );
            if( record == null )
              ds.Position = -1;
            else
              ds.SetCurrentRecord( record.CurrentId );
          }

          ret = true;
        }
        catch( Exception err )
        {
          GardatraMain.Logger.Error( "Error in DatasourceBridge.SetQueryOn: ", err );
        }
      }

      return ret;
    }

    ///<summary>The method is deprecated, please use the DataSource's <see cref="IDataSourceBridge.Reload"/> method.</summary>
    /// <summary>
    /// Reloads the view's data from the underlying datasource.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    public void ReloadViewData( int dataSourceId )
    {
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        this.databaseViewModel.ReloadViewRecord( ds );
      }
    }

    /// <summary>
    /// Sets the datasource position absoluteley in the query.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="position">The position.</param>
    /// <returns><c>true</c> if the operation is successful, otherwise <c>false</c>.</returns>
    public bool SetAbsolutePosition( int dataSourceId, int position )
    {
      var ret = false;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        try
        {
          ds.Position = position;
          ret = true;
        }
        catch( Exception )
        {
          ret = false;
        }
      }

      return ret;
    }

    /// <summary>
    /// Gets the datasource position absoluteley in the query.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <returns>The position.</returns>
    public int GetAbsolutePosition( int dataSourceId )
    {
      var ret = -1;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
      {
        ret = ds.Position;
      }

      return ret;
    }

    /// <summary>
    /// Gets the default filter.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <returns>The default filter for the given table name.</returns>
    public string GetDefaultFilter( string tableName )
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the where sql from a ds.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="inclusiveUserDefined">Ignored</param>
    /// <param name="ignoreReadOnlyRecords">Ignored</param>
    /// <returns>The where criteria.</returns>
    public string GetWhereSql( int dataSourceId, bool inclusiveUserDefined, bool ignoreReadOnlyRecords )
    {
      string ret = null;
      var ds = GetDataSource( dataSourceId );
      if( ds != null )
        ret = this.databaseController.GetSqlWhereStatement( ds.TableName, ignoreReadOnlyRecords );

      return ret;
    }

    /// <summary>
    /// Gets the where Sql for the Query
    /// </summary>
    /// <param name="inclusiveUserDefined">Ignored</param>
    /// <param name="ignoreReadOnlyRecords">Ignored</param>
    /// <returns></returns>
    public string GetAddressesWhereSql( bool inclusiveUserDefined, bool ignoreReadOnlyRecords )
    {
      return this.databaseController.GetSqlWhereStatement( "ADDRESSES", ignoreReadOnlyRecords );
    }

    /// <summary>
    /// Changes the field values.
    /// </summary>
    /// <param name="dataSourceId">The data source id.</param>
    /// <param name="columnNames">The column names.</param>
    /// <param name="newValues">The new values.</param>
    /// <param name="queriedOnly">if set to <c>true</c> add queried filter.</param>
    /// <param name="addionalWhere">The Additional where string</param>
    /// <returns>The number of affected records.</returns>
    public int ChangeFieldValues( int dataSourceId, string[] columnNames, string[] newValues, bool queriedOnly,
                                  string addionalWhere )
    {
      var ret = 0;
      if( columnNames.Length != newValues.Length )
        throw new ArgumentException( "field count and value count not equal." );

      var ds = GetDataSource( dataSourceId );
      if( ds == null )
        throw new ArgumentException( "No datasource found with given id" );

      try
      {
        var sqlSet = GetSQLSetStatment( ds.TableName, columnNames, newValues, true );
        var whereSql = GetWhereSql( dataSourceId, true, true );

        if( queriedOnly && (string.CompareOrdinal( ds.TableName, "ADDRESSES" ) == 0) )
        {
          var queryTable = GardatraMain.Container.ResolveType<IQueryInfo>().QueryTableName;
          if( !string.IsNullOrEmpty( whereSql ) )
            whereSql += " AND ";
          whereSql += " ([ID] IN (SELECT [QUERIED_ID] FROM [" + queryTable + "]))";
        }

        if( !string.IsNullOrEmpty( addionalWhere ) )
        {
          if( !string.IsNullOrEmpty( whereSql ) )
            whereSql += " AND ";
          whereSql += " (" + addionalWhere + ")";
        }

        var sql = "UPDATE [" + ds.TableName + "] SET " + sqlSet + " " + (!string.IsNullOrEmpty( whereSql ) ?
                    "WHERE " : "") + whereSql;

        try
        {
          ret = this.databaseController.ExecuteSql( GardatraDatabaseType.Addresses, sql, null, 120 );
        }
        catch( SqlException ex )
        {
          GardatraMain.Logger.Error( ex );
          if( ex.ErrorCode == (int)APDatabaseErrors.ErrDuplicateRecord )
            throw new COMException( "Integrity Violation Exception", -2147217873 );
        }
        catch( Exception ex )
        {
          GardatraMain.Logger.Error( ex );
        }
      }
      catch( Exception er )
      {
        GardatraMain.Logger.Error( er );
      }

      return ret;
    }

    /// <summary>
    /// Adds the address to the history.
    /// </summary>
    /// <param name="addressId">The address id.</param>
    public void AddAddressIdToHistory( int addressId )
    {
      GardatraMain.Container.ResolveType<IHistoryListController>()?.AddRecord( addressId );
    }

    /// <summary>
    /// Removes the address from the history.
    /// </summary>
    /// <param name="addressId">The address id.</param>
    public void RemoveAddressIdFromHistory(int addressId)
    {
      GardatraMain.Container.ResolveType<IHistoryListController>()?.RemoveRecord(addressId);
    }

    /// <summary>
    /// Gets the amount of entries in the history.
    /// </summary>
    public int GetHistoryListCount()
    {
        return GardatraMain.Container.ResolveType<IHistoryListController>()?.Count() ??
               -1;
    }

    #endregion

    #endregion

    #region private functions

    private static DevExpress.Data.Filtering.CriteriaOperator AddRoleFilterCriteria( string tableName, DevExpress.Data.Filtering.CriteriaOperator criteria )
    {
      var permCtrl = GardatraMain.Container.ResolveType<IPermissionController>();
      var dbPermission = permCtrl.GetPrimaryDatabasePermissionController();
      var roleCriteria = dbPermission.GetTableFilterWhereCriteria( tableName, false );
      criteria = DevExpress.Data.Filtering.CriteriaOperator.And( criteria, roleCriteria );

      return criteria;
    }

    private static DevExpress.Data.Filtering.CriteriaOperator AddGroupAndPrivateCriteria( DevExpress.Data.Filtering.CriteriaOperator criteria )
    {
      if( !HasAdministrationRights() )
      {
        var gfs = GardatraMain.Container.ResolveType<IGroupFilterSettings>();
        if( gfs.GroupAddressesEnabled && !gfs.ForeignGroupAddressesReadOnly)
          criteria = DevExpress.Data.Filtering.CriteriaOperator.And( DevExpress.Data.Filtering.CriteriaOperator.Parse("ISFOREIGN=0"), criteria );

        if( gfs.PrivateAddressesEnabled )
        {
          const string CRITERIA_FORM2 = "ISPRIVATE=1 OR PRIVATEFLAG=False OR ISNULL(PRIVATEFLAG)";
          criteria = DevExpress.Data.Filtering.CriteriaOperator.And( DevExpress.Data.Filtering.CriteriaOperator.Parse( CRITERIA_FORM2 ), criteria );
        }
      }

      return criteria;
    }

    private string GetSQLSetStatment( string tableName, string[] columnNames, string[] newValues, bool includeAutoValues )
    {
      var ti = this.databaseSchema.GetTableByName( tableName );
      var ipc = GardatraMain.Container.ResolveType<IPermissionController>();
      var dbpc = ipc.GetPrimaryDatabasePermissionController();

      var sqlValues = string.Empty;
      var names = new List<string>();
      var values = new List<string>();
      var valCount = columnNames.Length;

      for( var i = 0; i < valCount; i++ )
      {
        var fi = this.databaseSchema.GetFieldByName( ti, columnNames[i] );
        if( fi == null )
        {
          GardatraMain.Logger.Error( "Error: Gardatra.APUtil.DataSourceBridge.GetSQLSetStatment - Field " + columnNames[i] + " not found." );
          continue;
        }

        var fname = fi.LogicalName;
        var hasColRight = dbpc.GetColumnRight( fi.ID, ti.LogicalName, false );
        if( !hasColRight.HasFlag( ColumnRight.Update ) )
          throw new AccessViolationException( "Field " + fi.LogicalName + " is write protected." );

        var fvalue = newValues[i];

        names.Add( fname );
        values.Add( fvalue );
      }

      if( includeAutoValues && (string.CompareOrdinal( ti.LogicalName, "ADDRESSES" ) == 0) )
        AddAutoValues( ti, names, values );

      for( var i = 0; i < names.Count; i++ )
      {
        if( !string.IsNullOrEmpty( sqlValues ) )
          sqlValues += ", ";
        sqlValues += $"{names[i]} = {values[i]}";
      }

      return sqlValues;
    }

    private void AddAutoValues( TableInfo ti, List<string> columnNames, List<string> columnValues )
    {
      var autoValueManager = GardatraMain.Container.ResolveType<IAutoValueManager>();
      foreach( var field in ti.FieldCollection )
      {
        if( (field.Type == FieldType.FK)
            || (string.Compare( field.LogicalName, "DUPIDENT", StringComparison.OrdinalIgnoreCase ) == 0)
            || string.IsNullOrEmpty( field.AutoValue ) )
          continue;
        var value = autoValueManager.ResolveValue( null, field, field.AutoValue );
        if( string.IsNullOrEmpty( value ) )
          continue;

        if( (field.Definition.SqlType == DbType.UnicodeString) || (field.Definition.SqlType == DbType.UnicodeMemo) )
          value = "'" + value + "'";
        else if( field.Definition.SqlType == DbType.DateTime )
          value = " CONVERT(datetime2,'" + value + "') ";

        columnNames.Add( field.LogicalName );
        columnValues.Add( value );
      }
    }

    /// <summary>
    /// Determines whether the current user has administration rights.
    /// </summary>
    public static bool HasAdministrationRights()
    {
      var hasAdminRights = false;
      var permCtrl = GardatraMain.Container.ResolveType<IPermissionController>();
      var dbPermission = permCtrl.GetPrimaryDatabasePermissionController();
      if( dbPermission != null )
      {
        hasAdminRights = dbPermission.HasPermission( DBPermission.TableConfiguration, 1 );
        if( !hasAdminRights )
          hasAdminRights = permCtrl.HasPermission( SysPermission.SystemManager, 4 );
      }

      return hasAdminRights;
    }

    private IGardatraDataSource GetDataSource( int dataSourceId )
    {
      IGardatraDataSource ds = null;
      try
      {
        ds = this.databaseController.GetDataSource( dataSourceId );
      }
      catch( DataSourceNotFoundException )
      {
      }

      return ds;
    }

    #region Non-Generic

    #region Nested type: APDatabaseErrors

    private enum APDatabaseErrors
    {
      ErrDatabaseAlreadyOpen = 512,
      ErrDatabaseNotOpen = 513,
      ErrRecordsetAlreadyOpen = 514,
      ErrNoTableSet = 515,
      ErrRecordsetNotOpen = 516,
      ErrWrongPageSize = 517,
      ErrRecordsetDeleted = 518,
      ErrRecordsetHasNoID = 519,
      ErrRecordsetInUse = 520,
      ErrCorruptTableDef = 521,
      ErrCorruptFieldDef = 522,
      ErrIndexAlreadyExisits = 523,
      ErrMaxTableCountReached = 524,
      ErrTableAlreadyExists = 525,
      ErrFieldAlreadyExists = 526,
      ErrNoCustomRsAllowed = 527,
      ErrTableNotFound = 528,
      ErrNoDupidentValue = 529,
      ErrKeyowrdsNotSupported = 530,
      ErrInputRequired = 532,
      ErrSelectColRo = 533,
      ErrPasswordDoesNotMatch = 534,
      ErrNoFileName = 535,
      ErrPasswordMismatch = 536,
      ErrCantDeleteMainRecord = 537,
      ErrFilenameHasChanged = 538,
      ErrColumnIsMemberOfIndex = 539,
      ErrCantCreateQueryTable = 540,
      ErrDatabaseOldVersion = 541,
      ErrDuplicateRecord = 547,
      ErrUpdateRecord = 548,
      ErrUniqueConstraint = 549
    }

    #endregion

    #region Nested type: APUpdateFlags

    private enum APUpdateFlags
    {
      IgnoreDuplettes = 1,
      IgnoreHierarchy = 1 << 1,
      ForceTouchRecord = 1 << 2,
      IgnoreAutoValues = 1 << 3,
      IgnoreModifiedValues = 1 << 4,
      IgnoreInputRequired = 1 << 5
    }

    #endregion

    #endregion

    #endregion
  }
}
