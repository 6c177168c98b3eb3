/*
 * Carries one grid cell: its field name, value and record ID, plus either the data source or the
 * grid control it belongs to, depending on the constructor used. ToString gives the value's text,
 * or an empty string when the value is null.
 */
using ValnoRo.GridControls.Interfaces;

namespace ValnoRo.GridControls.Classes
{
	public class GridCellInfo
	{
		private readonly DataSourceInfo _dataSourceInfo;
		private readonly IGridControl _gridControl;


		public DataSourceInfo DataSourceInfo
		{
			get { return _dataSourceInfo; }
		}

		public string FieldName { get; set; }

		public object FieldValue { get; set; }

		public IGridControl GridControl
		{
			get { return _gridControl; }
		}

		public object RecordID { get; set; }
		public GridCellInfo(DataSourceInfo dataSourceInfo, string fieldName, object fieldValue)
		{
			FieldName = fieldName;
			FieldValue = fieldValue;

			// Leading commas are stripped, so ",,Name" becomes "Name"; a null fieldName throws
			// here.
			FieldName = FieldName.TrimStart(",".ToCharArray());

			_dataSourceInfo = dataSourceInfo;
			_gridControl   = null;
		}
		public GridCellInfo(IGridControl gridControl, string fieldName, object fieldValue)
		{
			FieldName = fieldName;
			FieldValue = fieldValue;

			FieldName = FieldName.TrimStart(",".ToCharArray());

			_gridControl = gridControl;
		}

		public override string ToString()
		{
			if (FieldValue != null)
			{
				return FieldValue.ToString();
			}
			else
			{
				return "";
			}
		}
	}
}
