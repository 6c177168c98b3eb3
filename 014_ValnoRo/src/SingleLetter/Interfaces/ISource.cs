/*
 * A data source of a letter, itself an ISingleLetter, so sources can form a chain through Parent.
 * It has an id, caption, sort field and direction, route and filter; CreateData builds a
 * DataTable, and BindData ties the data to a rich-edit document server passed as object, with
 * campaign links optional and InactiveScope.SingleLetter as default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Xpo;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.SingleLetter.Enums;
using ValnoRo.Database.BusinessObjects.Data;

namespace ValnoRo.SingleLetter.Interfaces
{
    public interface ISource : ISingleLetter
    {
        System.String ID { get; }
        System.String Caption { get; }
        System.String SortField { get; set; }
        System.Boolean SortDescending { get; set; }
        RelationRoute Route { get; }
        System.Int32 FilterId { get; set; }
        ISource Parent { get; set; }
        Dictionary<string, List<string>> PdbRecords { get; }
        System.Boolean DoSave { get; set; }
        DataTable CreateData(UnitOfWork uow, ReadOnlyDynamicClass readOnlyDynamicClass);
        void BindData(UnitOfWork uow, ReadOnlyDynamicClass dynamicClass,
            object richEditDocumentServer, Dictionary<int, int> campaingDataLinks = null, InactiveScope inactiveScope = InactiveScope.SingleLetter);
    }
}
