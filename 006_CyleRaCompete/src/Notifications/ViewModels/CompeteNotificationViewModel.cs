/*
 * Notification list view model fixed to the social-interactions tab. It passes its load limits to
 * the base class: by default 15 items first, then 5 at a time, over 1 recent day. Errors are
 * reported through ErrorUtil with an empty context string.
 */
using System;
using Cylera.Mobile.Notification.Model.Service;
using Cylera.Mobile.Notification.ViewModel.Notification;
using CyleRa.Compete.Errors;

namespace CyleRa.Compete.Notifications.ViewModels
{
	public class CompeteNotificationViewModel : NotificationViewModel
	{
		public CompeteNotificationViewModel(INotificationViewManager viewManager,
			INotificationService notificationService, INotificationGeneralProvider generalProvider,
			int initialLoadLimit = 15, int continuousLoadLimit = 5, int recentDaysCount = 1) : base(viewManager,
			notificationService, generalProvider, initialLoadLimit, continuousLoadLimit, recentDaysCount,
			NotificationTabTypeEnum.SocialInteractions)
		{
		}

		protected override void HandleError(Exception e)
		{
			ErrorUtil.HandleError(e, "");
		}
	}
}
