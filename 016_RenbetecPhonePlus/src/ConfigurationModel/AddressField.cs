/*
 * Collects the distinct phone numbers found in one field of one address record, identified by the
 * address and field ids fixed at construction.
 */
using System.Collections.Generic;

namespace Renbetec.PhonePlus.ConfigurationModel
{
    // In this class all phone numbers of a field are saved
    public class AddressField
    {
        private string AdrId { get; set; }
        private string FieldId { get; set; }

        private List<string> Numbers { get; }

        public AddressField(string adrId, string fieldId)
        {
            AdrId = adrId;
            FieldId = fieldId;
            Numbers = new List<string>();
        }

        public void AddNumberToField(string number)
        {
            // The duplicate check is an exact, case-sensitive string comparison, so "0711 123" and
            // "0711123" are both kept. GetPhoneNumbers returns this same list, so anything a
            // caller adds to it skips this check.
            if (!Numbers.Contains(number)) Numbers.Add(number);
        }

        public string GetAdrId()
        {
            return AdrId;
        }

        public string GetFieldId()
        {
            return FieldId;
        }

        public List<string> GetPhoneNumbers()
        {
            return Numbers;
        }
    }
}
