/*
 * Lists a round's payouts from a view model built in Bind out of the side-games task and outing
 * round in the Source. The Source type is the one the pending results screen takes, and the view
 * model gets this screen as its view manager. The view model pushes the finished list through
 * UpdateUi, which redraws every row on the UI thread. HasNotificationPermissionAsync reports
 * whether the device currently allows notifications.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using Microsoft.Maui.ApplicationModel;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// Who owes whom after a round's challenges (006's PayoutsViewModel), in the past scores and
    /// games screen: the golfer's own payouts, then the others', netted; a notice while scores are
    /// pending, or that nobody owes anything.
    /// </summary>
    public class PayoutsScreen : ResultsScreen, IPayoutsViewManager
    {
        /// <summary>
        /// Key under which the main activity opens this screen.
        /// </summary>
        public const string Name = "payouts";
        private readonly PendingResultsScreen.Source source;

        public PayoutsScreen(PendingResultsScreen.Source source)
        {
            this.source = source;
        }

        protected override int LayoutId => Resource.Layout.screen_payouts;

        protected override void Bind()
        {
            // The view model is held only through this call; the screen never refers to it again,
            // so every later update arrives through UpdateUi.
            new PayoutsViewModel(source.SideGames, source.OutingRound, this).Initialize();
        }

        public void UpdateUi(IList<PayoutsViewItem> PayoutsList) => OnUi(() =>
        {
            // Each call clears the list first and rebuilds it from the given items.
            Find<Android.Widget.LinearLayout>(Resource.Id.res_po_list).RemoveAllViews();
            foreach (var item in PayoutsList)
            {
                switch (item)
                {
                    case PayoutHeaderItem header:
                        AddRow(Resource.Id.res_po_list, Resource.Id.res_po_header, header.HeaderText);
                        break;
                    case PayoutItem payout:
                        var data = payout.PayoutData;
                        // The amount always shows two decimals, so an amount of 12.5 is shown as
                        // "12.50".
                        AddRow(Resource.Id.res_po_list, Resource.Id.res_po_row, $"{data.DebtorDetails.GetName()} {data.OwesText} {data.RecipientDetails.GetName()} {data.AmountOwed:0.00}");
                        break;
                    case PayoutPendingItem pending:
                        // Without notification permission, the notice body is added after a colon;
                        // with it, only the header shows.
                        AddRow(Resource.Id.res_po_list, Resource.Id.res_po_row, TextResource.PendingPayoutsNoticeHeader + (pending.HasNotificationPermission ? string.Empty : ": " + TextResource.PendingPayoutsNoticeBody));
                        break;
                    // Any other item, including a null entry, which matches none of the type
                    // patterns, shows the empty-payouts message.
                    default:
                        AddRow(Resource.Id.res_po_list, Resource.Id.res_po_row, TextResource.PayoutsEmptyMessage);
                        break;
                }
            }
        });

        /// <summary>
        /// True only for Granted; every other status, such as Denied or Unknown, counts as no
        /// permission.
        /// </summary>
        public async Task<bool> HasNotificationPermissionAsync() => await Permissions.CheckStatusAsync<Permissions.PostNotifications>() == PermissionStatus.Granted;
    }
}
