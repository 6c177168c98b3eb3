/*
 * Merges addresses into a master address given by GUID; the others are given both as GUIDs in an
 * untyped ArrayList and as an int id list. Boolean flags choose which related data is included or
 * updated, and MergeAddresses and UpdateModules perform the work.
 */
using System.Collections;
using System.Collections.Generic;

namespace ValnoRo.Duplicates.Interfaces
{
    public interface IMergeManager
    {
        string MasterAdrGUID { get; set; }

        ArrayList SlaveAdrGUIDs { get; set; }

        List<int> SlaveAddressIDs { get; set; }

        bool IncludeAdditionals { get; set; }

        bool IncludeKeywords { get; set; }

        bool IncludeContacts { get; set; }

        bool IncludeNotes { get; set; }

        bool UpdateAdrLinks { get; set; }

        bool UpdateCampaigns { get; set; }

        bool UpdateOpportunities { get; set; }

        void MergeAddresses();

        void UpdateModules();
    }
}
