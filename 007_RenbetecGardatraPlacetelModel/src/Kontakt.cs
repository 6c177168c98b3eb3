/*
 * Contact record filled from a call by KontaktExtensions. Its end time is derived rather than
 * stored.
 */
namespace Renbetec.GardatraPlacetel.Model
{
    using System;

    public class Kontakt
    {
        public int? Id { get; set; }

        public string PlacetelCallId { get; set; }

        public int? AddressId { get; set; }

        public string GardatraUser { get; set; }

        public DateTime? TimeStampBegin { get; set; }

        /// <summary>
        /// Null unless there is a begin time and a positive duration. Begin 10:00:00 with 90
        /// seconds gives 10:01:30, while a zero or negative duration gives null.
        /// </summary>
        public DateTime? TimeStampEnd
        {
            get
            {
                if (this.TimeStampBegin == null || this.TelefonatDauerSek == null || this.TelefonatDauerSek <= 0)
                {
                    return null;
                }

                return this.TimeStampBegin.Value.AddSeconds(this.TelefonatDauerSek.Value);
            }
        }

        public int? TelefonatDauerSek { get; set; }

        public string Bemerkung { get; set; }

        public string KontaktTyp { get; set; }
    }
}
