// Stands in for Microsoft.Maui.ApplicationModel.Communication.Contact: a contact from the device's address book.
using System.Collections.Generic;

namespace Microsoft.Maui.ApplicationModel.Communication
{
    public class Contact
    {
        public string GivenName { get; set; }

        public string FamilyName { get; set; }

        public List<ContactEmail> Emails { get; set; } = new List<ContactEmail>();
    }
}
