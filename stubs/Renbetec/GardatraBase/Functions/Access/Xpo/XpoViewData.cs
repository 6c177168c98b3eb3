// Stand-in for the maker's library (Renbetec.GardatraBase.Functions.Access.Xpo): a view record with
// its key as int (XpoGeneral.GetCurrentViewData).
namespace Renbetec.GardatraBase.Functions.Access.Xpo
{
    using System;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Schema;

    public class XpoViewData : IGardatraDatasource
    {
        private readonly ICurrentViewData _record;

        public XpoViewData(ICurrentViewData record)
        {
            _record = record;
        }

        /// <summary>The key of the record shown now; 0 when there is none.</summary>
        public int CurrentId => _record.CurrentId == null ? 0 : Convert.ToInt32(_record.CurrentId);

        public int DataSourceIndex => _record.DataSourceIndex;

        object IGardatraDatasource.CurrentId => _record.CurrentId;

        TableInfo IGardatraDatasource.DataSourceTable => _record.DataSourceTable;

        string IGardatraDatasource.KeyFieldName => _record.KeyFieldName;

        Type IGardatraDatasource.KeyFieldType => _record.KeyFieldType;

        void IGardatraDatasource.SetDatasourceIndex(int datasourceIndex) => _record.SetDatasourceIndex(datasourceIndex);

        object IGardatraDatasource.GetInnerObject() => _record.GetInnerObject();

        bool IGardatraDatasource.IsDataRecord() => _record.IsDataRecord();
    }
}
