/*
 * Two standard event-handler signatures, for auth changes and for account creation, ready to
 * subscribe to events.
 */
using System;

namespace CyleRa.Compete.Features.Base.Util
{
    public interface IAuthServiceEventHandler
    {
        void OnAuthChangeEventPosted(object sender, EventArgs e);

        void OnAccountCreateEventPosted(object sender, EventArgs e);
    }
}
