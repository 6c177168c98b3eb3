/*
 * Plain settings bag for the Placetel integration. It holds a mandant and auth key, string entries
 * named after contact fields such as phone, mobile, fax, e-mail and address in private and work
 * forms, and the names of a user-level field, two grids and an input mask.
 */
namespace Renbetec.GardatraPlacetel.Model.Settings
{
    public class GardatraPlacetelSettings
    {
        public string Mandant { get; set; }

        public string AuthKey { get; set; }

        public string Telefon { get; set; }

        public string TelefonArbeit { get; set; }

        public string Mobil { get; set; }

        public string MobilArbeit { get; set; }

        public string Firma { get; set; }

        public string Vorname { get; set; }

        public string Nachname { get; set; }

        public string Fax { get; set; }

        public string FaxArbeit { get; set; }

        public string Kurzwahl { get; set; }

        public string Email { get; set; }

        public string EmailArbeit { get; set; }

        public string Adresse { get; set; }

        public string AdresseArbeit { get; set; }

        public string PlacetelCallIdFieldUserLevelName { get; set; }

        public string ContactGridName { get; set; }

        public string AddressesGridName { get; set; }

        public string ContactInputMaskName { get; set; }
    }
}
