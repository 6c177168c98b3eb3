/*
 * Generic paged result with the items, the page number, the page size and the total count. The
 * KnownType entries let a data contract serializer handle the listed concrete item types.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValnoRo.ProcessCommunication.Classes
{
    [KnownType(typeof(ContactResultItem))]
    [KnownType(typeof(AddressResultItem))]
    [KnownType(typeof(MailSearchResultItems))]
    [KnownType(typeof(List<string>))]
    public class PagedResponse<T>
    {
        #region Properties

        public IEnumerable<T> Data { get; set; }

        public int PageId { get; set; }

        public int PageSize { get; set; }

        public int TotalCount { get; set; }
        #endregion

        /// <summary>
        /// Unlike DynamicDataPage, Data is left null here until a caller assigns it.
        /// </summary>
        public PagedResponse()
        {
        }

        /// <summary>
        /// Stores the sequence without copying or enumerating it.
        /// </summary>
        public PagedResponse(IEnumerable<T> data)
        {
            this.Data = data;
        }
    }
}
