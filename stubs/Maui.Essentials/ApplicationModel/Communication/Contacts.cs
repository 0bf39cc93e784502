// Stands in for Microsoft.Maui.ApplicationModel.Communication.Contacts: the contact the user picks is the one the
// settings name (PICKED_CONTACT_GIVEN_NAME, _FAMILY_NAME, _EMAIL); with none named, the user cancelled.
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel.Communication
{
    public static class Contacts
    {
        /// <summary>
        /// Refuses, as the platform picker does, when the ContactsRead permission is denied.
        /// </summary>
        public static async Task<Contact> PickContactAsync()
        {
            if (await Permissions.CheckStatusAsync<Permissions.ContactsRead>() == PermissionStatus.Denied)
            {
                throw new PermissionException("ContactsRead permission was not granted");
            }

            var givenName = DeviceSettings.Get("PICKED_CONTACT_GIVEN_NAME");
            var familyName = DeviceSettings.Get("PICKED_CONTACT_FAMILY_NAME");
            var email = DeviceSettings.Get("PICKED_CONTACT_EMAIL");
            if (givenName == null && familyName == null && email == null)
            {
                return null;
            }

            var contact = new Contact { GivenName = givenName, FamilyName = familyName };
            if (email != null)
            {
                contact.Emails.Add(new ContactEmail(email));
            }

            return contact;
        }
    }
}
