/*
 * Watch-side sign-in check and user profile lookup, with an event raised when the account is
 * updated.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.WatchApp.Core.Models;

namespace CyleRa.Compete.WatchApp.Core.Interfaces
{
    public interface IWatchAuthService
    {
        event EventHandler AccountUpdated;

        Task<bool> IsAuthenticated();

        Task<WatchUserProfile> GetUserProfile();
    }
}
