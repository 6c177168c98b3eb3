// Stand-in for the maker's library (Renbetec.GardatraBase.Functions.Access.Ado): the rows of one
// table with the adapter that writes them back (AdoAccess.GetAdapterTable).
namespace Renbetec.GardatraBase.Functions.Access.Ado
{
    using System.Data;
    using System.Data.SqlClient;

    public class AdoAdapterTable : DataTable
    {
        public SqlDataAdapter Adapter { get; internal set; }

        /// <summary>Writes added, changed and deleted rows; an added row gets its new ID.</summary>
        public int Update()
        {
            return Adapter.Update(this);
        }
    }
}
