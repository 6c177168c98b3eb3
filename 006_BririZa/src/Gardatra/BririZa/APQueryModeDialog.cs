/*
 * Declares the COM-visible dialog kinds and the contract for a query mode dialog. Mode, route SQL,
 * table name, save state and route serializer text go in through Put methods and come back through
 * the matching Get methods, next to several dialog-showing calls. The fixed GUIDs and explicit
 * enum values identify these types to COM clients, so changing them breaks registered callers.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace  Gardatra.BririZa
{
	[Guid("C20C0441-447C-4994-A388-F77EA3482F78")] 
	[ComVisible(true)]
	public enum QueryDialogType  : int
	{
		QueryDlgSQLDirect = 0,
		QueryDlgAdressGroups = 1,
		QueryDlgContactsHistory = 2,
		QueryDlgAdressLinks = 3
	}

	/// <summary>
	/// COM Interface IAPQueryModeDialog
	/// </summary>
	[Guid("62ADA959-58A6-428B-AFC8-ECE0B84B22C9")] 
		[ComVisible(true)]
	public interface IAPQueryModeDialog
	{
		int    GetMode();
		void   PutMode(int Mode);
		string GetRouteSql();
		void   PutRouteSql(string RouteSql);
		string GetTableName();
		void   PutTableName(string TableName);
		bool   GetSaveState();
		void   PutSaveState(bool State);
		string GetRouteSerializer();
		void   PutRouteSerializer(string value);
		int		GetRelationCountToAddress();	// Anzahl der Schritte bis zur Adresse

		bool ShowDialog();
		bool SetLastQuery(string serializedRoute, string whereStmt);
		void ClearLastQuery();
		bool ShowRecordingDialog();
		bool ShowModeDialog(APQueryManagerBridgeMode mode);
	}

}
