/*
 * Declares how callers get table data: record IDs, address lists, current-view data, images, new
 * or deleted DynamicClass records, and DevExpress XPO collections, server-mode sources, cursors
 * and views. The XPO members are overloaded by logical table name, TableInfo or XPClassInfo. Their
 * criteria, session and sort arguments are optional and default to null.
 */
using System.Collections.Generic;
using ValnoRo.Database.BusinessObjects.Data;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.Database.Interfaces {
	public interface IDataSourceProvider {
		/// <summary>
		/// Yields only integer IDs for the table, narrowed by an XPO criteria operator, so callers
		/// load records themselves.
		/// </summary>
		IEnumerable<int> GetTableIds( TableInfo table, CriteriaOperator criteria );
		IEnumerable<Address> GetAddressDataSource( AddressScope scope );
		/// <summary>
		/// Current-view data can be requested by numeric table ID, table name or TableInfo.
		/// </summary>
		ICurrentViewData GetViewData( int tableID );
		ICurrentViewData GetViewData( string tableName );
		ICurrentViewData GetViewData( TableInfo tableName );
		ICurrentViewData GetXpoCurrentViewData( DynamicClass record );
		ImageItem GetImageItemFromTable( string tableLogicalName, int id );
		/// <summary>
		/// The CreateRecord overloads grow step by step: without a UnitOfWork, with one, then with
		/// IgnoreDynamicClassOptions, and finally keyed by DataSourceInfo instead of a logical
		/// table name.
		/// </summary>
		DynamicClass CreateRecord(string tableLogicalName);
		DynamicClass CreateRecord(UnitOfWork unitOfWork, string tableLogicalName);
		DynamicClass CreateRecord(UnitOfWork unitOfWork, string tableLogicalName, BusinessObjects.Schema.IgnoreDynamicClassOptions ignoreOprions );
		DynamicClass CreateRecord( UnitOfWork unitOfWork, DataSourceInfo dataSourceInfo, BusinessObjects.Schema.IgnoreDynamicClassOptions ignoreOprions );
		bool DeleteRecord(DynamicClass record);
		void SaveChanges();
		/// <summary>
		/// The generic overload is constrained to PersistentBase types, so it needs no table
		/// argument.
		/// </summary>
		XPCollection<T> GetXPCollection<T>( CriteriaOperator criteria = null, Session session = null, SortProperty[] sortProperties = null) where T : DevExpress.Xpo.PersistentBase;
		XPCollection GetXPCollection ( string tableLogicalName, CriteriaOperator criteria = null, Session session = null, SortProperty[] sortProperties = null );
		XPCollection GetXPCollection ( TableInfo table, CriteriaOperator criteria = null, Session session = null, SortProperty[] sortProperties = null );
		XPCollection GetXPCollection ( XPClassInfo classInfo, CriteriaOperator criteria = null, Session session = null, SortProperty[] sortProperties = null );
		/// <summary>
		/// Server-mode sources take no sort argument, unlike GetXPCollection.
		/// </summary>
		XPServerCollectionSource GetXPServerCollection ( string tableLogicalName, CriteriaOperator criteria = null, Session session = null );
		XPServerCollectionSource GetXPServerCollection ( TableInfo table, CriteriaOperator criteria = null, Session session = null );
		XPServerCollectionSource GetXPServerCollection ( XPClassInfo classInfo, CriteriaOperator criteria = null, Session session = null );
		XPCursor GetXPCursor( XPClassInfo classInfo, CriteriaOperator criteria = null, Session session = null, SortProperty[] sortProperties = null );
		/// <summary>
		/// properties defaults to an empty string rather than null.
		/// </summary>
		XPView GetXPView( XPClassInfo classInfo, CriteriaOperator criteria = null, Session session = null, string properties = "" );
	}
}
