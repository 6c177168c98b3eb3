/*
 * COM contract for record dialogs: address notes for a data source index, and table views
 * returning an int plus a record id through an out parameter.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Gardatra.BririZa
{
	[Guid("63953261-2558-43DF-B2CF-8A360760929E")] 
		[ComVisible(true)]
	public interface IDatabaseRecordDialogs
	{
		void ShowAddressNotesDialog (int datasourceIndex);
		int  ShowRecordTableViewDialog(string tableLogicalName, out int RecordId);
		int  ShowRecordTableViewDialogEx(string tableLogicalName, int dataSourceHandle, out int RecordId);
	}
}
