using System.IO;
using System.ServiceModel;

namespace ValnoRo.ProcessCommunication.Classes
{
    /// <summary>
    /// As a message contract, the file name and contact id travel as headers so the body can hold
    /// only the streamed file data.
    /// </summary>
    [MessageContract]
    public class FileUploadRequest
    {
        #region Properties

        /// <summary>
        /// Gets or sets the file name
        /// </summary>
        [MessageHeader]
        public string FileName { get; set; }

        [MessageHeader]
        public string ContactId { get; set; }
        /// <summary>
        /// Gets or sets the file data
        /// </summary>
        [MessageBodyMember]
        public Stream FileData { get; set; }
        #endregion
    }
}
