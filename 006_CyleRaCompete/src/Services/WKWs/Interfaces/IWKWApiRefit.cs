/*
 * Refit declarations of two GET calls: one returns a sign-in token as a string, the other returns
 * MELRONIX user info.
 */
using System.Threading.Tasks;
using CyleRa.Compete.Services.WKWs.Models;
using Refit;

namespace CyleRa.Compete.Services.WKWs.Interfaces
{
    public interface IWKWApiRefit
    {
        [Get("/api/gc/v2/User/GetUserAppSignInToken")]
        Task<string> GetUserSignInTokenAsync();

        [Get("/api/gc/v2/User/GetUser")]
        Task<MELRONIXUserInfo> GetUserAsync();
    }
}
