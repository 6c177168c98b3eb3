/*
 * Extends a runtime task with an auto-reaction switch and personal-data overwrite preferences: one
 * default plus a map of preferences per string key.
 */
using System.Collections.Generic;
using ValnoRo.PersonalData;
using ValnoRo.PersonalData.Classes;

namespace ValnoRo.Campaign.Interfaces
{
    public interface ITaskItemReaction : ITaskItemRuntime
    {
        bool IsAutoReaction { get; set;} 

        OverwritePreference PbdOverwritePreference { get; set; }
        Dictionary<string, OverwritePreference> PbdAddressPreferences { get; set; }
    }
}
