/*
 * Turns the event-based friend request service into awaitable tasks. Each method creates a
 * TaskCompletionSource and subscribes a success handler, an Error handler and a not-authenticated
 * handler before issuing the service call, then returns the pending task. Whichever event fires
 * first settles the task. The TrySet calls make any later event a no-op. Each handler unsubscribes
 * only itself when it runs, so the other two stay attached to the service. Any Error event the
 * service raises while a call is pending fails that task.
 */
namespace CyleRa.Compete.Social.Services
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Cylera.Social.Model;
    using Cylera.Social.Services;
    using CyleRa.Compete.Services.Analytics.Util;

    public static class FriendRequestServiceExtensions
    {
        /// <summary>
        /// Completes with the Items list of the first FriendSuggestionsResponse page; pageNumber
        /// and resultsPerPage are passed through unchanged.
        /// </summary>
        public static Task<IList<ProfileDetails>> GetFriendSuggestionsTask(this IFriendRequestService service, int pageNumber, int resultsPerPage)
        {
            TaskCompletionSource<IList<ProfileDetails>> tcs = new TaskCompletionSource<IList<ProfileDetails>>();

            // Declared null first so the lambda can refer to itself when unsubscribing.
            EventHandler<PaginationWrapper<ProfileDetails>> responseHandler = null;
            responseHandler = (sender, e) =>
            {
                service.FriendSuggestionsResponse -= responseHandler;
                tcs.TrySetResult(e.Items);
            };
            // Subscribed before the load call, so a response raised synchronously inside
            // LoadFriendSuggestions is still caught.
            service.FriendSuggestionsResponse += responseHandler;

            EventHandler<ResponseErrorEventArgs> errorHandler = null;
            errorHandler = (sender, e) =>
            {
                service.Error -= errorHandler;
                tcs.TrySetException(e.Error);
            };
            service.Error += errorHandler;

            EventHandler notAuthenticatedHandler = null;
            notAuthenticatedHandler = (sender, e) =>
            {
                service.UserNotAuthenticatedError -= notAuthenticatedHandler;
                // The exception carries no message, so callers can only tell this failure apart by
                // timing or type checks of their own.
                tcs.TrySetException(new Exception());
            };
            service.UserNotAuthenticatedError += notAuthenticatedHandler;

            service.LoadFriendSuggestions(pageNumber, resultsPerPage);

            return tcs.Task;
        }

        /// <summary>
        /// A not-authenticated event fails this task with a plain Exception.
        /// </summary>
        public static Task DeleteFriendSuggestionTask(this IFriendRequestService service, long rejectedProfileId)
        {
            // The object type argument only exists because TaskCompletionSource needs one; the
            // task completes with null.
            TaskCompletionSource<object> tcs = new TaskCompletionSource<object>();

            EventHandler responseHandler = null;
            responseHandler = (sender, e) =>
            {
                service.DeleteFriendSuggestionsResponse -= responseHandler;
                tcs.TrySetResult(null);
            };
            service.DeleteFriendSuggestionsResponse += responseHandler;

            EventHandler<ResponseErrorEventArgs> errorHandler = null;
            errorHandler = (sender, e) =>
            {
                service.Error -= errorHandler;
                tcs.TrySetException(e.Error);
            };
            service.Error += errorHandler;

            EventHandler notAuthenticatedHandler = null;
            notAuthenticatedHandler = (sender, e) =>
            {
                service.UserNotAuthenticatedError -= notAuthenticatedHandler;
                tcs.TrySetException(new Exception());
            };
            service.UserNotAuthenticatedError += notAuthenticatedHandler;

            service.DeleteFriendSuggestion(rejectedProfileId);

            return tcs.Task;
        }

        /// <summary>
        /// Completes with the FriendRequest object delivered by the FriendRequestResponse event.
        /// </summary>
        public static Task<FriendRequest> SendFriendRequestTask(this IFriendRequestService service, long profileId)
        {
            TaskCompletionSource<FriendRequest> tcs = new TaskCompletionSource<FriendRequest>();

            EventHandler<FriendRequest> responseHandler = null;
            responseHandler = (sender, e) =>
            {
                service.FriendRequestResponse -= responseHandler;
                tcs.TrySetResult(e);
            };
            service.FriendRequestResponse += responseHandler;

            EventHandler<ResponseErrorEventArgs> errorHandler = null;
            errorHandler = (sender, e) =>
            {
                service.Error -= errorHandler;
                tcs.TrySetException(e.Error);
            };
            service.Error += errorHandler;

            EventHandler notAuthenticatedHandler = null;
            notAuthenticatedHandler = (sender, e) =>
            {
                service.UserNotAuthenticatedError -= notAuthenticatedHandler;
                tcs.TrySetException(new Exception());
            };
            service.UserNotAuthenticatedError += notAuthenticatedHandler;

            service.SendFriendRequestByProfileId(profileId);

            // Reported as soon as the request is issued, before any response, so it is counted
            // even when the task later fails.
            AnalyticsFactory.ReportFriendRequestSent();

            return tcs.Task;
        }
    }
}
