using System.Collections.Generic;
using System.Runtime.Serialization;
using ValnoRo.Database.Data;

namespace ValnoRo.ProcessCommunication.Classes
{
    /// <summary>
    /// Properties starts as an empty list, so callers can add to it without a null check.
    /// </summary>
    public class RecordCreationData
    {
        #region Properties

        /// <summary>Gets or sets the parent record.</summary>
        /// <value>The parent record.</value>
        [DataMember]
        public GardatraItemBase ParentRecord { get; set; }

        /// <summary>Gets or sets the database key of the relation to the parent record.</summary>
        /// <value>The relation to parent record.</value>
        [DataMember]
        public string RelationField { get; set; }

        /// <summary>Gets or sets logical name of the table.</summary>
        /// <value>The name of the table.</value>
        [DataMember]
        public string TableName { get; set; }

        /// <summary>
        /// This member carries no DataMember attribute while its siblings do, so a data contract
        /// serializer leaves it out.
        /// </summary>
        public List<DynamicDataProperty> Properties { get; set; }
        #endregion

        #region Constructors

        public RecordCreationData()
        {
            this.Properties = new List<DynamicDataProperty>();
        }
        #endregion
    }

    /// <summary>
    /// NewId is an object because record keys can be ints or Guids, as GetId shows.
    /// </summary>
    public class RecordCreationResult
    {
        #region Properties
        public string ErrorMessage { get; set; }
        public RecordCreationError ErrorType { get; set; }
        public object NewId { get; set; }
        #endregion
    }
}
