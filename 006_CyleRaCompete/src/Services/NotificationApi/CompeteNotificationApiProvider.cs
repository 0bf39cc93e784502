/*
 * Sends a feedback email request through a Refit client and wraps the outcome in an
 * HttpQueryResponse instead of throwing. The request succeeds only when the reply's Status equals
 * "notification.created", ignoring case. Every other outcome, including thrown exceptions, becomes
 * a response that carries an error.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.NotificationApi;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer;
using Cylera.Mobile.Services.Common.Models;
using Refit;

namespace CyleRa.Compete.Services.NotificationApi
{
    /// <summary>
    /// API provider for the notification/email apis exposed by compete services
    /// </summary>
    public class CompeteNotificationApiProvider : ICompeteNotificationApiProvider
    {
        /// <summary>
        /// Compete Notification/Email API refit definition
        /// </summary>
        protected ICompeteNotificationApiRefit api;

        /// <summary>
        /// Main constructor
        /// </summary>
        /// <param name="api">The concrete <see cref="ICompeteNotificationApiRefit"/> type</param>
        public CompeteNotificationApiProvider(ICompeteNotificationApiRefit api)
        {
            this.api = api;
        }

        /// <inheritdoc cref="ICompeteNotificationApiProvider.SendFeedbackEmailAsync"/>
        public async Task<HttpQueryResponse<NotificationApiResponse>> SendFeedbackEmailAsync(NotificationEmailRequest request)
        {
            try
            {
                NotificationApiResponse result = await api.SendFeedbackEmailAsync(request);

                // The null-conditional check sends a null reply or a null Status to the failure
                // branch. "Notification.Created" also passes.
                if (result?.Status != null && result.Status.Equals("notification.created", StringComparison.OrdinalIgnoreCase))
                {
                    return new HttpQueryResponse<NotificationApiResponse>(result);
                }
                else
                {
                    // A reply with any other status is reported with a NullReferenceException as
                    // its error.
                    return new HttpQueryResponse<NotificationApiResponse>(new NullReferenceException());
                }
            }
            catch (ApiException ex)
            {
                // Refit throws ApiException for HTTP error replies, and its status code is passed
                // along with the error.
                return new HttpQueryResponse<NotificationApiResponse>(ex, ex.StatusCode);
            }
            catch (TaskCanceledException ex)
            {
                // A cancelled request surfaces as TaskCanceledException and is reported as a
                // TimeoutException that keeps the original as its inner exception.
                return new HttpQueryResponse<NotificationApiResponse>(new TimeoutException(ex.Message, ex));
            }
            catch (Exception ex)
            {
                return new HttpQueryResponse<NotificationApiResponse>(ex);
            }
        }

    }
}
