// Stands in for MSAL's AccountId: for B2C, "{object id}-{user flow}.{tenant id}".
namespace Microsoft.Identity.Client
{
    public class AccountId
    {
        public AccountId(string identifier)
        {
            Identifier = identifier;
        }

        public string Identifier { get; }
    }
}
