/*
 * Holds the result of a data read: either one record or a paged list, each with an error type and
 * message. Each constructor fills one of the two and leaves the other null.
 */
namespace ValnoRo.ProcessCommunication.Classes
{
    public class DataResult
    {
        public string ErrorMessage { get; set; }
        public RecordGetError ErrorType { get; set; }
        public PagedResponse<object> PagedResponse { get; set; }

        public object SingleRecord { get; set; }

        public DataResult(object singleRecord, RecordGetError errorType, string errorMessage)
        {
            SingleRecord = singleRecord;
            ErrorType = errorType;
            ErrorMessage = errorMessage;
        }

        public DataResult(PagedResponse<object> pagedResponse, RecordGetError errorType, string errorMessage)
        {
            PagedResponse = pagedResponse;
            ErrorType = errorType;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Leaves every property at its default for callers that fill them in afterwards.
        /// </summary>
        public DataResult()
        {
        }
    }
}
