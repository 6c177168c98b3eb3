/*
 * Holds the page size and page number that a caller requests.
 */
namespace ValnoRo.ProcessCommunication.Classes
{
    public class PaginationRequest
    {
        #region Properties
        public int PageSize { get; set; }

        public int PageId { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Defaults to pages of 100 items and a PageId of -1 when the caller sets neither.
        /// </summary>
        public PaginationRequest()
        {
            this.PageSize = 100;
            this.PageId = -1;
        }
        #endregion
    }
}
