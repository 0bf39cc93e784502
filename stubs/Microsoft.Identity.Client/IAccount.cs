// Stands in for MSAL's IAccount: a signed-in account, known by its home account id.
namespace Microsoft.Identity.Client
{
    public interface IAccount
    {
        AccountId HomeAccountId { get; }
    }
}
