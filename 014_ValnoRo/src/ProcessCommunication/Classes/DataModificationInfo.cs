using System.Runtime.Serialization;

namespace ValnoRo.ProcessCommunication.Classes
{
    /// <summary>
    /// DataModificationInfo describes where a change came from and whether it creates a record.
    /// </summary>
    public class DataModificationInfo
    {
        /// <summary>
        /// Auf einem Smartphone, Handy, eine Desktop-Oberfläche
        /// </summary>
        [DataMember]
        public string Source { get; set; }

        /// <summary>
        /// Neuanlage eines Datensatzes
        /// </summary>
        [DataMember]
        public bool IsNewRecord { get; set; }
    }
}
