/*
 * Holds one Refit call that posts a customer email opt-in, form-url-encoded, to the client's base
 * address.
 */
using CyleRa.Mobile.Models.DataContracts;
using Refit;
using System.Threading.Tasks;

namespace CyleRa.Mobile.Services.AuthenticationServiceRefit
{
    public interface ICyleRaEmailOptInApiRefit
    {
        [Post("")]
        Task CreateCustomerOptIn([Body(BodySerializationMethod.UrlEncoded)] CyleRa.Mobile.Services.AuthenticationServiceRefit.CustomerEmailOptInBody body);
    }
}
