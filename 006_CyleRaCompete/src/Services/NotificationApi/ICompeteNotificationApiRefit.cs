/*
 * Refit client that posts the email request as the body to /notifications/email. It carries no
 * CustomerTokenHeader.
 */
using CyleRa.Compete.Models;
using Refit;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.NotificationApi
{
    public interface ICompeteNotificationApiRefit
    {
        [Post("/notifications/email")]
        Task<NotificationApiResponse> SendFeedbackEmailAsync([Body] NotificationEmailRequest request);
    }
}
