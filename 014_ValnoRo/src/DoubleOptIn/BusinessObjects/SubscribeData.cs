using System;
using System.Collections.Generic;

namespace ValnoRo.DoubleOptIn.BusinessObjects
{
    /// <summary>
    /// Class containing the void data for subscribing to a list of content
    /// </summary>
    public class SubscribeData
    {
        #region Properties

        /// <summary>
        /// List of ContentIds to subscribe to
        /// </summary>
        public IEnumerable<Guid> ContentIds { get; set; }

        #endregion
    }
}
