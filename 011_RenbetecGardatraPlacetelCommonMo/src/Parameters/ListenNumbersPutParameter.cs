/*
 * Request to change one VoIP target's listen numbers in one go: the IDs of entries to delete, and
 * full ListenNumbersItem records to create or update.
 */
using System.Collections.Generic;
using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;

namespace Renbetec.GardatraPlacetel.Common.Model.Parameters
{
    public class ListenNumbersPutParameter : BasicParameters
    {
        public VoipTargetItem VoipTarget { get; set; }
        public List<int> ListenNumbersToDelete { get; set; }
        public List<ListenNumbersItem> ListenNumbersToCreate { get; set; }
        public List<ListenNumbersItem> ListenNumbersToUpdate { get; set; }
    }
}
