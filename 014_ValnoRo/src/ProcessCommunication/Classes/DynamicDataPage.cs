/*
 * Generic page of result data for process communication: the items, the page number, the page
 * size, the table name and the total count. KnownType lists the concrete result types that a data
 * contract serializer may meet in Data.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValnoRo.ProcessCommunication.Classes
{
    /// <summary>
    /// Without these KnownType entries, the serializer would reject these concrete types when they
    /// appear in the generic Data list.
    /// </summary>
    [KnownType(typeof(ContactResultItem))]
    [KnownType(typeof(AddressResultItem))]
    [KnownType(typeof(MailSearchResultItems))]
    [KnownType(typeof(List<string>))]
    public class DynamicDataPage<T>
    {
        #region Properties
        public IList<T> Data { get; set; }
        public int PageId { get; set; }
        public int PageSize { get; set; }
        public string TableName { get; set; }
        public int TotalCount { get; set; }
        #endregion

        public DynamicDataPage()
        {
            this.Data = new List<T>();
        }

        /// <summary>
        /// A null list is replaced by an empty one, so Data is never null after construction and
        /// Add does not need its own check.
        /// </summary>
        public DynamicDataPage(IList<T> data)
        {
            this.Data = data;
            if (data == null) this.Data = new List<T>();
        }

        /// <summary>
        /// Adds to whatever list Data currently holds, so assigning a read-only list to Data makes
        /// Add throw.
        /// </summary>
        public void Add(T item)
        {
            this.Data.Add(item);
        }
    }
}
