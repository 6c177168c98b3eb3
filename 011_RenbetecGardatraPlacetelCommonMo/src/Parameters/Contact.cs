/*
 * Holds one phone book entry: an address ID, names and company, phone, mobile, fax and e-mail
 * fields in work and private variants, plus speed dial and addresses.
 */
namespace Renbetec.GardatraPlacetel.Common.Model.Parameters
{
    public class Contact
    {
        public int AddressId { get; set; }
        public string Company { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PhoneWork { get; set; }
        public string MobileWork { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }

        public string Speeddial { get; set; }
        public string AddressWork { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string EmailWork { get; set; }
        public string Fax { get; set; }
        public string FaxWork { get; set; }

        public override string ToString()
        {
            // Builds one comma-separated line with snake_case labels such as first_name. A null
            // field shows as nothing after its label, since string concatenation treats null as
            // empty. Company comes after the names here, unlike the property order.
            return $"addressID: {AddressId}, " +
                "first_name: " + FirstName +
                ", last_name: " + LastName +
                ", company: " + Company +
                ", phone_work: " + PhoneWork +
                ", mobile_work: " + MobileWork +
                ", phone: " + Phone +
                ", mobile: " + Mobile +
                ", speeddial: " + Speeddial+
                ", address_work: " + AddressWork +
                ", address: " + Address +
                ", email: " + Email +
                ", email_work: " + EmailWork +
                ", fax: " + Fax +
                ", fax_work: " + FaxWork;
        }
    }

}
