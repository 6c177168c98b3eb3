/*
 * Describes a filtered query as a filter expression, a sort order and a row limit.
 */
namespace ValnoRo.ProcessCommunication.Classes
{
    public class FilterRequest
    {
        #region Properties

        public string FilterExpression { get; set; }

        public string OrderBy { get; set; }

        /// <summary>
        /// Top Select
        /// </summary>
        public int Top { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// The row limit defaults to 50 when the caller does not set Top.
        /// </summary>
        public FilterRequest()
        {
            this.Top = 50;
        }
        #endregion
    }
}
