/*
 * COM call to import one named table from the database a connection string reaches.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil
{
    [ComVisible(true)]
    [Guid("9CCF9FE1-0692-451A-8E27-0337C0CBD9BE")]
    public interface IImportTableHelper
    {
        bool ImportTable(string sourceConnectionString, string tableName);
    }
}
