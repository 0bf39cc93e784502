/*
 * Sends a tapped customer notification to a screen based on the runtime type of its data.
 * Competition invites, joins and updates open that competition's details after a background
 * lookup. Group-scoring invites and friend requests open the invites tab, and group-scoring joins
 * open the course-play landing page. Data of any other type, or a null response, opens nothing.
 * All navigation goes through DeepLinkUtil.TryOpenUrl.
 */
using System.Reactive.Linq;
using System.Threading.Tasks;
using Cylera.Notifications.Model;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.DeepLinking.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;

namespace CyleRa.Compete.Notifications.Util
{
	public static class CustomerNotificationUtil
	{
		/// <summary>
		/// Resolved from Locator on every access rather than cached.
		/// </summary>
		private static ICompetitionsService CompetitionsService => Locator.Get<ICompetitionsService>();

		public static void HandleNotification(CustomerNotificationResponse notificationResponse)
		{
			var notificationData = notificationResponse?.Data;

			// If it is a competition notification, find the competition and navigate to it
			if (notificationData is CustomerNotificationCompetitionInvite invite)
			{
				ViewCompetition(invite.Competition);
			}
			else if (notificationData is CustomerNotificationCompetitionJoined joined)
			{
				ViewCompetition(joined.Competition);
			}
			else if (notificationData is CustomerNotificationCompetitionUpdate competitionUpdate)
			{
				ViewCompetition(competitionUpdate.Competition);
			}
			else if (notificationData is CustomerNotificationGroupScoringInvite || notificationData is CustomerNotificationFriendRequest)
			{
				DeepLinkUtil.TryOpenUrl(DeepLinkUtil.GetInvitesTabUrl());
			}
			else if (notificationData is CustomerNotificationGroupScoringJoined)
			{
				DeepLinkUtil.TryOpenUrl(DeepLinkUtil.GetCoursePlayLandingUrl());
			}
		}

		private static void ViewCompetition(CompetitionInfo competitionInfo)
		{
			// Returns at once, and the lookup and any navigation happen later on a thread-pool
			// task. Nothing opens if the service returns no competition.
			_ = Task.Run(async () =>
			{
				var competition = await CompetitionsService.GetCompetitionDetailAsync(competitionInfo?.EasySearchCode);
				if (competition != null)
				{
					// The link uses the search code from the fetched detail, not the easy-search
					// code carried in the notification.
					DeepLinkUtil.TryOpenUrl(
						DeepLinkUtil.GetCompetitionDetails(competition.CompetitionSearchCode));
				}
			});
		}
	}
}
