// Stands in for MSAL's account: the home account id and the B2C user flow it signed in through.
namespace Microsoft.Identity.Client
{
    internal sealed class Account : IAccount
    {
        public Account(AccountId homeAccountId, string userFlow)
        {
            HomeAccountId = homeAccountId;
            UserFlow = userFlow;
        }

        public AccountId HomeAccountId { get; }

        public string UserFlow { get; }
    }
}
