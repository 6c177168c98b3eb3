/*
 * Describes one grid record by its ID, with the data source it came from and, in one constructor,
 * the grid control too. Both constructors pass the ID through SetId, which replaces empty IDs, and
 * both set CallBackToGardatra to true. IsDataRecord then counts only a non-empty Guid or a
 * non-zero int as a real record.
 */
using ValnoRo.GridControls.Interfaces;

namespace ValnoRo.GridControls.Classes
{
	public class GridRecordInfo
	{
		private readonly DataSourceInfo _dataSourceInfo;
		private readonly IGridControl _gridControl;

		public bool CallBackToGardatra { get; set; }

		public DataSourceInfo DataSourceInfo
		{
			get { return _dataSourceInfo; }
		}


		public IGridControl GridControl
		{
			get { return _gridControl; }
		}

		public object ID { get; set; }

		public int MainID { get; set; }

		/// <summary>
		/// indicates if the record is a main address record or a submark
		/// </summary>
		public string MainSubmark { get; set; }

		public object Record { get; set; }

		public int RowHandle { get; set; }

		public GridRecordInfo(DataSourceInfo dataSourceInfo, object recordID)
		{
			_dataSourceInfo = dataSourceInfo;

			SetId(recordID);

			CallBackToGardatra = true;
		}


		public GridRecordInfo(IGridControl gridControl, object recordId)
		{
			_gridControl       = gridControl;
			// The data source is taken from the grid control before SetId runs, so SetId can check
			// its table name; gridControl must not be null.
			_dataSourceInfo   = gridControl.DataSourceInfo;

			SetId(recordId);

			CallBackToGardatra    = true;
		}


		public override string ToString()
		{
			return DataSourceInfo.Caption + ((ID == null)? "NO ID" :ID.ToString());
		}


		/// <summary>
		/// An ID of any other type, such as a string or long, returns false even when set.
		/// </summary>
		public bool IsDataRecord()
		{
			if (ID != null)
			{
				if (ID is System.Guid)
				{
					return !ID.Equals(System.Guid.Empty);
				}

				if (ID is int)
				{
					return ((int)ID != 0);
				}
			}

			return false;
		}

		private void SetId(object recordId)
		{
			ID = recordId;

			// retain orginal functionality
			if (DataSourceInfo != null && DataSourceInfo.TableLogicalName == "AP_OM_OPPORTUNITY")
			{
				// For this table an int 0 becomes Guid.Empty, so IsDataRecord tests it as a Guid;
				// a null ID stays null.
				if (recordId is int && (int) recordId == 0) ID = System.Guid.Empty;
			}
			else
			{
				// Elsewhere a null ID becomes int 0, which IsDataRecord reports as not a data
				// record.
				if (ID == null) ID = 0;
			}
		}
	}
}
