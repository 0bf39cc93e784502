/*
 * Turns incoming push payloads into deep-link navigation. Silent payloads are dispatched on their
 * "Action" value. Known player-round and side-game actions open the outing-updated link with a
 * flag, and any other action is matched against custom event types from remote app settings.
 * Normal payloads open their "CompeteAppLink" value or fall back to the notifications link.
 * ShowPushAlert separately shows a diagnostic alert when a bool stored in the blob cache is on.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.DeepLinking.Util;
using CyleRa.Compete.Models;
using CyleRa.Compete.Notifications.Models;

namespace CyleRa.Compete.Notifications.Util
{
	public static class RemoteNotificationUtil
	{
		/// <summary>
		/// Handles silent notifications by refreshing the affected outing or following a configured deep link
		/// </summary>
		public static void HandleSilentNotification(NotificationPayload notificationPayload)
		{
			if (notificationPayload == null)
			{
				return;
			}

			// A payload without an "Action" key is ignored entirely, even if it carries other
			// keys.
			if (notificationPayload.TryGetValue("Action", out var eventType))
			{
				notificationPayload.TryGetValue("PlayerRound", out var playerRoundId);
				notificationPayload.TryGetValue("SharedScorecardId", out var sharedScorecardId);

				switch (eventType)
				{
					// Player Round and Side Games
					case "PlayerRound:PlayerRoundUpdated":
					case "PlayerRound:PlayerRoundFinalized":
					case "PlayerRound:PlayerRoundAdded":
					case "PlayerRound:HoleScoreUpdated":
					case "SideGame:SideGameCreated":
					case "SideGame:SideGameDeleted":
						// These actions pass false, while the created, deleted and removed group
						// below passes true.
						DeepLinkUtil.TryOpenUrl(DeepLinkUtil.GetOutingUpdatedUrl(false));
						break;

					// Player round only
					case "PlayerRound:PlayerRoundCreated":
					case "PlayerRound:PlayerRoundDeleted":
					case "PlayerRound:PlayerRoundRemoved":
						DeepLinkUtil.TryOpenUrl(DeepLinkUtil.GetOutingUpdatedUrl(true));
						break;

					default:
						// Unknown actions fall through to the remote-config lookup, which is
						// started without being awaited, so this method returns before any link
						// opens.
						_ = CheckForConfiguredEventTypesAsync(eventType);
						break;
				}
			}
		}

		public static async Task CheckForConfiguredEventTypesAsync(string eventType)
		{
			var appSettings = await Locator.Get<IRemoteConfigService>()?.GetAppSettingsAsync();
			if (appSettings?.CustomPushEventTypes is not null)
			{
				foreach (var eventTypeDetails in appSettings.CustomPushEventTypes)
				{
					if (eventTypeDetails != null)
					{
						// Matching is exact and case-sensitive. The loop stops at the first
						// non-null entry with that event type even when its link is blank, so a
						// later entry for the same type is never used: with entries ("X", "") then
						// ("X", "a"), nothing opens for "X".
						if (eventTypeDetails.EventType?.Equals(eventType) == true)
						{
							if (!string.IsNullOrWhiteSpace(eventTypeDetails.DeepLinkURL))
							{
								DeepLinkUtil.TryOpenUrl(eventTypeDetails.DeepLinkURL);
							}
							break;
						}
					}
				}
			}
		}

		public static async Task ShowPushAlert(string eventType, string playerRoundId)
		{
			// The alert is presented only when the bool stored under this cache key is true.
			var showEnabled = await Locator.Get<IBlobCache>().GetObject<bool>("PUSH_NOTIFICATION_ALERTS_KEY");

			if (showEnabled)
			{
				AlertUtil.PresentAlert(new Alert.Builder()
					.SetTitle("[QA] Silent Push Received")
					.SetMessage($"Action=\"{eventType}\", PlayerRoundId=\"{playerRoundId}\"")
					.Build());
			}
		}

		/// <summary>
		/// Handles notifications for workflow, but not silent notifications. In the naming of functions to handle notifications, non-silent notifications
		/// are the ones we should be thinking as "normal" notifications.
		/// </summary>
		public static void HandleNotification(NotificationPayload notificationPayload)
		{
			if (notificationPayload == null)
			{
				return;
			}

			var command = string.Empty;
			// A present key is opened as given, even if its value is empty; only a missing key
			// falls back to the notifications link.
			if (!notificationPayload.TryGetValue("CompeteAppLink", out command))
			{
				command = DeepLinkUtil.GetNotificationsUrl();
			}

			DeepLinkUtil.TryOpenUrl(command);
		}
	}
}
