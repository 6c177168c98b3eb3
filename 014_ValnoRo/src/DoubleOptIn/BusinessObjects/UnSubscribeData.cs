using System;
using System.Collections.Generic;

namespace ValnoRo.DoubleOptIn.BusinessObjects
{
    /// <summary>
    /// Class containing submitted data for the UnSubscribe Process
    /// </summary>
    public class UnSubscribeData
    {
        #region Properties

        /// <summary>
        /// List of ContentIds to UnSubscribe from, can be empty if Property UnSubscribeAll is set to true
        /// </summary>
        public IEnumerable<Guid> ContentIds { get; set; }

        /// <summary>
        /// Optional Reason for the UnSubscribe Process
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// If set to true, the User will be unsubscribed from all Content
        /// </summary>
        public bool UnsubscribeAll { get; set; }

        #endregion
    }
}
