/*
 * Holds the sync and indexing settings; Port starts at 7222, ContactTypes starts as an empty list,
 * and the rest start at type defaults.
 */
using System.Collections.Generic;
using ValnoRo.Utilities;

namespace ValnoRo.AiServerService
{
    public class SyncSettingsModel:Serializer<SyncSettingsModel>
    {
        public string CompanyField { get; set; }
        public string LastNameField { get; set; }
        public string FirstNameField { get; set; }
        public int Port { get; set; } = 7222;
        public int IndexingPeriod { get; set; }
        public bool IsIndexingActivated { get; set; }
        public List<string> ContactTypes { get; set; } = new List<string>();
    }
}
