using System.Collections.Generic;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems;

namespace ValnoRo.DoubleOptIn.BusinessObjects
{
    /// <summary>
    /// Class containing the result when subscribing to a List of content
    /// </summary>
    public class SubscribeResult
    {
        #region Properties

        /// <summary>
        /// Error text, if success is false
        /// </summary>
        public string ErrorText { get; set; }

        /// <summary>
        /// List of invalid fields
        /// </summary>
        public IEnumerable<FieldItem> InvalidFields { get; set; }

        /// <summary>
        /// DOI Response Code
        /// </summary>
        public SubscribeResponseCode ResponseCode { get; set; }

        #endregion
    }
}
