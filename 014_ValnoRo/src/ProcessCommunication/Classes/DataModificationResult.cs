using System.Runtime.Serialization;

namespace ValnoRo.ProcessCommunication.Classes
{
    /// <summary>
    /// ModifiedItem returns the item as saved, so new records carry the id that was assigned.
    /// </summary>
    public class DataModificationResult
    {
        /// <summary>
        /// das modifizierte Objekt wird zurück geliefert, das zb. für neue
        /// Anlagen die neue Id enthält
        /// </summary>
        [DataMember]
        public GardatraItemBase ModifiedItem { get; set; }

        [DataMember]
        public bool Success { get; set; }

        /// <summary>
        /// Bei einem Fehlerfall kann der Typ abgfragt werden, und auf einem Smartphone anzeigt werden.
        /// </summary>
        [DataMember]
        public DataModificationError ModificationError { get; set; }

        /// <summary>
        /// Ggf Detail-Fehlermeldung
        /// </summary>
        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
