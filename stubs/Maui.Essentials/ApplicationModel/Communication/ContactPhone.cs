// Stands in for Microsoft.Maui.ApplicationModel.Communication.ContactPhone: one phone number of a contact.
namespace Microsoft.Maui.ApplicationModel.Communication
{
    public class ContactPhone
    {
        public ContactPhone(string phoneNumber)
        {
            PhoneNumber = phoneNumber;
        }

        public string PhoneNumber { get; set; }

        public override string ToString() => PhoneNumber;
    }
}
