/*
 * Sends a feedback email and returns the API response inside HttpQueryResponse instead of
 * returning it bare.
 */
using Cylera.Mobile.Services.IoC;
using Cylera.Mobile.Services.Common.Models;
using CyleRa.Compete.Models;
using Refit;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.NotificationApi
{
    public interface ICompeteNotificationApiProvider
    {
        Task<HttpQueryResponse<NotificationApiResponse>> SendFeedbackEmailAsync(NotificationEmailRequest request);
    }
}
