/*
 * Request that carries a list of Contact entries together with the shared AuthInfo.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Renbetec.GardatraPlacetel.Common.Model.Parameters
{
    public class UploadPhoneBookParameters : BasicParameters
    {
        public List<Contact> Contacts { get; set; }
    }
}
