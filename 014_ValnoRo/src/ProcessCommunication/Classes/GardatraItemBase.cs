using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValnoRo.ProcessCommunication.Classes
{
    /// <summary>
    /// KnownType lets a ContactItem be sent where a GardatraItemBase is declared.
    /// </summary>
    [KnownType(typeof(ContactItem))]
    public class GardatraItemBase : IEquatable<GardatraItemBase>
    {
        /// <summary>
        /// eindeutige Datensatzidentifikation 
        /// </summary>
        [DataMember]
        [Obsolete("Use RecordId instead.")]
        public int ID { get; set; }

        /// <summary>
        /// Liste der zu modifizierenden Eigenschaften
        /// </summary>
        [DataMember]
        public List<DynamicDataProperty> Properties { get; set; }

        /// <summary>
        /// RecordId holds either an int or a Guid.
        /// </summary>
        private object _recordId;
        /// <summary>
        /// eindeutige Datensatzidentifikation, Unterstützt im Gegensatz zu ID sowohl Guid als auch Integer.
        /// </summary>
        [DataMember]
        public object RecordId 
        { 
            get 
            {
                // If no RecordId was set, a positive legacy ID is returned instead, so older
                // clients that send only ID still work.
                if(_recordId == null && ID > 0)
                    return ID;
                
                return _recordId;
            }
            set 
            { 
                _recordId = value;
                // An int value is mirrored into ID. A Guid leaves ID unchanged.
                if(value is int)
                    ID = (int)value;
            } 
        }



        /// <summary>
        /// Tabellenname, kann Adress-Tabelle, Ordner-Tabelle oder sonst eine dynamische Tabelle sein.
        /// </summary>
        [DataMember]
        public string TableName { get; set; }

        public bool Equals(GardatraItemBase other)
        {
            // Table names are compared case-insensitively. Record ids use object.Equals, so a
            // boxed int 5 and a Guid never match. A null other matches only when TableName is also
            // null.
            if (string.Compare(other?.TableName, TableName, true) == 0)
                return Equals(other?.RecordId, RecordId);

            return false;
        }
    }

    public class ContactItem : GardatraItemBase
    {
        [DataMember]
        public string Art { get; set; }

        public ContactItem()
        {
            // ContactItem always targets the CONTACTS table unless the caller overrides it.
            TableName = "CONTACTS";
        }
    }
}
