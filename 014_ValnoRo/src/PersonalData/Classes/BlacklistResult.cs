/*
 * Carries the result of a blacklist check: its type, a cancel flag, one data row, and a list of
 * rows for the MultipleResult type.
 */
using System.Collections.Generic;

namespace ValnoRo.PersonalData.Classes
{
    public class BlacklistResult
    {
        public BlacklistResult(BlacklistResultType type)
        {
            Type = type;
            // Only MultipleResult gets an empty ResultCollection; for other types it stays null
            // unless a caller assigns it.
            if (Type == BlacklistResultType.MultipleResult)
            {
                ResultCollection = new List<Dictionary<string, object>>();
            }
        }

        public BlacklistResultType Type { get; }

        public bool Cancel { get; set; }

        public Dictionary<string, object> Data { get; set; }

        public List<Dictionary<string, object>> ResultCollection { get; set; }
    }
}
