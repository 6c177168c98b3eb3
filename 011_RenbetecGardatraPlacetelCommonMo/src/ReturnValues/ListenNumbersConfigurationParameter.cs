/*
 * Bundles what is needed to edit one VoIP target's listen numbers: credentials, the target, the
 * available numbers and its existing listen entries.
 */
using System.Collections.Generic;
using Renbetec.GardatraPlacetel.Common.Model.Parameters;

namespace Renbetec.GardatraPlacetel.Common.Model.ReturnValues
{
    public class ListenNumbersConfigurationParameter
    {
        public AuthInfo AuthInfo { get; set; }

        public VoipTargetItem VoipTarget { get; set; }

        public List<NumbersItem> Numbers { get; set; }

        public List<ListenNumbersItem> ListenNumbers { get; set; }
    }

    /// <summary>
    /// Links a number by NumbersId to a listen entry; ListenType is nullable, so an entry may carry
    /// no type.
    /// </summary>
    public class ListenNumbersItem
    {
        public int ListenNumbersId { get; set; }
        public int NumbersId { get; set; }
        public ListenTypes? ListenType { get; set; }
    }
}
