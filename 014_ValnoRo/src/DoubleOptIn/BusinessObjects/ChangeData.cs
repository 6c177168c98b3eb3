using System;
using System.Collections.Generic;

namespace ValnoRo.DoubleOptIn.BusinessObjects
{
    /// <summary>
    /// Class containing the submitted data for changing the DoubleOptIn data of a given User
    /// </summary>
    public class ChangeData
    {
        #region Properties

        /// <summary>
        /// Field name / Value pairs to be changed
        /// </summary>
        public Dictionary<string, object> FieldsToChange { get; set; }

        /// <summary>
        /// Content Ids to Subscribe
        /// </summary>
        public IEnumerable<Guid> ContentIdToSubscribe { get; set; }

        /// <summary>
        /// Content Ids to UnSubscribe
        /// </summary>
        public IEnumerable<Guid> ContentIdToUnSubscribe { get; set; }

        #endregion
    }
}
