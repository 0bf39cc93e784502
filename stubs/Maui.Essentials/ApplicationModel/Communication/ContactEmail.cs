// Stands in for Microsoft.Maui.ApplicationModel.Communication.ContactEmail: one e-mail address of a contact.
namespace Microsoft.Maui.ApplicationModel.Communication
{
    public class ContactEmail
    {
        public ContactEmail(string emailAddress)
        {
            EmailAddress = emailAddress;
        }

        public string EmailAddress { get; set; }
    }
}
