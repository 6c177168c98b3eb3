/*
 * Pairs a result status with a message. The parameterless constructor leaves Status at its enum
 * default and Message null.
 */
namespace ValnoRo.DatabaseReorganization.BusinessObjects
{
    public class ReorganizationResult
    {
        #region Constructors

        public ReorganizationResult()
        {
            
        }

        public ReorganizationResult(ResultStatus status, string message)
        {
            Status = status;
            Message = message;
        }
        #endregion

        #region Properties

        public ResultStatus Status { get; set; }

        public string Message { get; set; }

        #endregion
    }
}
