/*
 * Accumulates the outcome of an import: counts of new and updated records by kind, a success flag,
 * blacklisted address IDs, a string-keyed map of string lists and overwrite choices. The
 * constructor fills every collection and sets PreferredOverwriteBehaviour to None, so callers can
 * add to them without null checks. OnEditBlockedAction lets the caller decide, per Address, which
 * OverwritePreference applies.
 */
using System;
using System.Collections.Generic;
using ValnoRo.Database.Data;
using ValnoRo.PersonalData.Classes;

namespace ValnoRo.ExportManager.Classes
{
    public class ImportResult
    {
        public ImportResult()
        {
            BlackListedAddressIds = new List<int>();
            PbdSourceRelevantRecords = new Dictionary<string, List<string>>();
            PreferredOverwriteBehaviour = OverwritePreference.None;
            OverwriteCache = new Dictionary<string, OverwritePreference>();
        }

        public int NumberOfNewFrees { get; set; }
        public int NumberOfNewAdditionals { get; set; }
        public int NumberOfNewAddresses { get; set; }
        public int NumberOfUpdatedFrees { get; set; }
        public int NumberOfUpdatedAdditionals { get; set; }
        public int NumberOfUpdatedAddresses { get; set; }
        public bool Success { get; set; }
        /// <summary>
        /// Get-only: callers add to this one list rather than replacing it.
        /// </summary>
        public List<int> BlackListedAddressIds { get; }
        public string DefaultSource { get; set; }
        public Func<Address, OverwritePreference> OnEditBlockedAction { get; set; }
        public Dictionary<string, List<string>> PbdSourceRelevantRecords { get; set; }

        public Dictionary<string, OverwritePreference> OverwriteCache { get; set; }
        public OverwritePreference PreferredOverwriteBehaviour { get; set; }
    }
}
