/*
 * A custom error made of a code and a message; only members marked DataMember are serialized.
 */
using System.Runtime.Serialization;

namespace ValnoRo.ProcessCommunication.Classes
{
    /// <summary>
    /// Represents a custom error.
    /// </summary>
    [DataContract]
    public class FaultDetail
    {
        [DataMember]
        public string ErrorCode { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
