/*
 * Item types for the payouts list: a section header, a single payout row with its amount colour, a
 * pending notice carrying the notification-permission flag, and an empty-state marker. They share
 * one abstract base, so the view can render a mixed list built by PayoutsViewModel.
 */
using System.Drawing;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges
{
    public abstract class PayoutsViewItem 
    {

    }

    public class PayoutHeaderItem : PayoutsViewItem
    {
        public string HeaderText { get; set; }

        public PayoutHeaderItem(string headerText)
        {
            HeaderText = headerText;
        }
    }

    public class PayoutItem : PayoutsViewItem
    {
        public ChallengePayoutData PayoutData { get; set; }

        /// <summary>
        /// Colour for the amount text; the view model uses green when the current user is the
        /// recipient and black otherwise.
        /// </summary>
        public Color OwesColor { get; set; }

        public PayoutItem(ChallengePayoutData payoutData, Color owesColor)
        {
            PayoutData = payoutData;
            OwesColor = owesColor;
        }
    }

    public class PayoutPendingItem : PayoutsViewItem
    {
        /// <summary>
        /// Copied from the view model when the round is still pending, so the pending row can react
        /// to whether notifications are allowed.
        /// </summary>
        public bool HasNotificationPermission { get; set; }

        public PayoutPendingItem(bool hasNotificationPermission)
        {
            HasNotificationPermission = hasNotificationPermission;
        }
    }

    public class PayoutEmptyItem : PayoutsViewItem
    {

    }
}
