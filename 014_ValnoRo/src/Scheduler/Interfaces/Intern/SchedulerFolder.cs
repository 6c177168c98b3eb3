using System;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    /// <summary>
    /// Architekturbedingt ist die Verwendung dieser Instanzklasse verpflichtend, wenn in OutlookAdapter oder GardatraAdapter Methoden verwendet werden, die einen "SchedulerFolder" erwarten, da über diese
    /// Klasse auch Informationen zu den Datentyen wie Termine, Kontakte, etc. transportiert werden, wenn mehr als ein Folder angelegt wird.
    /// "Default"-Dummy bedeutet, dass ein Default-Folder zurückgegeben werden soll.
    /// </summary>
    public class SchedulerFolder
    {
        /// <summary>
        /// Zykluszeit in Minuten, in der die Daten im Cache aktualisiert werden
        /// </summary>
        public const int FolderCacheUpdateCycle = 5;

        public bool Default { get; set; }

        /// <summary>
        /// AK-Postfachname
        /// </summary>
        public string StoreName { get; set; }

        public SchedulerDataType DataType { get; set; }

        /// <summary>
        /// Anzeigename des Ordners
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Interne ID, Outlook-Folder-Identifyer, Rueckgabe bei Abruf derFolder - Funktionen
        /// </summary>
        public string UniqueName { get; set; }

        public object ID { get; set; }

        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// A default-constructed folder is an appointment folder with empty strings, so Equals can
        /// compare UniqueName without a null check.
        /// </summary>
        public SchedulerFolder()
        {
            Name = "";
            UniqueName = "";
            StoreName = "";
            Default = false;
            DataType = SchedulerDataType.Appointment;
            ID = null;
        }

        /// <summary>
        /// storeID and entryID are accepted but not stored. DataType is set to All here, unlike the
        /// parameterless constructor.
        /// </summary>
        public SchedulerFolder(string storeID, string entryID, string name, string uniqueName, object id = null)
        {
            Name = name;
            UniqueName = uniqueName;
            Default = false;
            StoreName = "";
            DataType = SchedulerDataType.All;
            ID = id;
        }

        public override string ToString()
        {
            if (!Default) return Name;
            // A default folder shows a fixed German name for calendar or tasks, chosen by
            // DataType, instead of Name.
            return DataType == SchedulerDataType.Appointment ? "Mein Kalender" : "Meine Aufgaben";
        }

        public override bool Equals(object obj)
        {
            // Equality uses this instance's ID when it is set, and UniqueName otherwise.
            // GetHashCode follows the same rule.
            if (obj is SchedulerFolder && ID != null)
                return ID.Equals((obj as SchedulerFolder).ID);
            if (obj is SchedulerFolder)
                return UniqueName.Equals((obj as SchedulerFolder).UniqueName);
            else return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            if (ID != null) return ID.GetHashCode();
            return UniqueName != null ? UniqueName.GetHashCode() : 0;
        }
    }
}
