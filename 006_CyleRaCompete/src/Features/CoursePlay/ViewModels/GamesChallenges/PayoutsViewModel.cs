/*
 * Turns a round's side-game challenge results into the rows of the payouts screen. Initialize
 * first checks whether any player round is unfinalized, then starts LoadAsync without awaiting it.
 * LoadAsync gets the current user, reads the notification permission and awaits the side-games
 * task. It then shows either a single pending row, or the payouts split into "mine" and "others",
 * each netted per player pair by CondensePayouts, with a header above each group. If nothing
 * qualifies, it shows an empty row; each finished path hands the list to the view manager.
 */
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Social.Media;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges
{
    public class PayoutsViewModel
    {
        /// <summary>
        /// Hex colour for payouts where the current user is the one being paid.
        /// </summary>
        public const string OwesGreenHex = "#059669";

        public Task<CyleRa.Compete.Services.CoursePlay.Models.GamesChallenges> SideGamesTask { get; set; }

        public GolfOutingRoundDetail OutingRoundDetail { get; set; }

        public Guid? CurrentUserGuid { get; set; }

        /// <summary>
        /// Payouts in which the current user is either recipient or debtor; rebuilt on each
        /// LoadAsync.
        /// </summary>
        public IList<ChallengePayoutData> UserPayoutsList { get; set; }

        public IList<ChallengePayoutData> OtherPayoutsList { get; set; }

        public IList<PayoutsViewItem> PayoutsViewsList { get; set; }

        public IPayoutsViewManager ViewManager { get; set; }

        public bool IsPending { get; set; }

        public bool HasNotificationPermission { get; set; }

        public PayoutsViewModel(Task<CyleRa.Compete.Services.CoursePlay.Models.GamesChallenges> sideGamesTask, GolfOutingRoundDetail outingRoundDetail, IPayoutsViewManager viewManager)
        {
            SideGamesTask = sideGamesTask ?? throw new ArgumentNullException(nameof(sideGamesTask));
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            OutingRoundDetail = outingRoundDetail ?? throw new ArgumentNullException(nameof(outingRoundDetail));
        }

        /// <summary>
        /// GetIsPending must run before LoadAsync, because LoadAsync reads IsPending to decide
        /// between the pending row and the payout rows.
        /// </summary>
        public virtual void Initialize()
        {
            GetIsPending();
            //We dont need to wait for this to finish initializing so we dont have it awaited
            LoadAsync();
        }

        public virtual async Task GetCurrentUserInfo()
        {
            var currentUser = await Locator.Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>().GetUserProfileAsync();
            // The profile Guid is text; it is parsed here so it can be compared with the customer
            // ids on payouts.
            CurrentUserGuid = new Guid(currentUser.Guid);

        }

        /// <summary>
        /// A single null or unfinalized player round marks the whole screen pending; nothing here
        /// sets IsPending back to false.
        /// </summary>
        public virtual void GetIsPending()
        {
            foreach (PlayerRoundDetail playerRound in OutingRoundDetail.PlayerRounds)
            {
                if (playerRound?.IsFinalized != true)
                {
                    IsPending = true;
                    break;
                }
            }
        }

        /// <summary>
        /// The caller cannot await this method; its result reaches the screen only through
        /// ViewManager.UpdateUi.
        /// </summary>
        public virtual async void LoadAsync()
        {
            await GetCurrentUserInfo();

            HasNotificationPermission = await ViewManager.HasNotificationPermissionAsync();

            PayoutsViewsList = new List<PayoutsViewItem>();
            UserPayoutsList = new List<ChallengePayoutData>();
            OtherPayoutsList = new List<ChallengePayoutData>();

            var sideGames = await SideGamesTask;

            // A null side-games result returns before UpdateUi, so the view keeps whatever it
            // showed before.
            if (sideGames == null)
            {
                return;
            }


            //Even if one player round is not finalized all payouts should be considered pending
            if (IsPending)
            {
                PayoutsViewsList.Add(new PayoutPendingItem(HasNotificationPermission));
                ViewManager.UpdateUi(PayoutsViewsList);
                return;
            }

            foreach (var game in sideGames.SideGames)
            {
                // The pending check runs before this loop, so a pending round with no challenge
                // results still shows the pending item.
                foreach (var challengeResult in game?.SideGameDetails?.ChallengeResults ?? new List<ChallengeResult>())
                {
                    foreach (var challengeDistribution in challengeResult?.TotalDistributions ?? new List<ChallengeTotalDistribution>())
                    {
                        // Distributions without a recipient list are skipped.
                        if (challengeDistribution.Recipients == null)
                        {
                            continue;
                        }
                        foreach (var recipient in challengeDistribution?.Recipients ?? new List<ChallengeRecipient>())
                        {
                            // The distribution's own customer is the debtor, and its player id is
                            // the debtor's outing id; each recipient under it is owed by that
                            // player.
                            var payoutData = new ChallengePayoutData(recipient, challengeDistribution?.CustomerDetails, challengeDistribution.GolfOutingPlayerId);
                            // A payout counts as the user's own when the user is on either side of
                            // it.
                            if (CurrentUserGuid == payoutData.CustomerDetails.CustomerId || CurrentUserGuid == payoutData.DebtorDetails.CustomerId)
                            {
                                UserPayoutsList.Add(payoutData);
                            }
                            else
                            {
                                OtherPayoutsList.Add(payoutData);
                            }
                        }
                    }
                }
            }

            if (UserPayoutsList.Count > 0)
            {
                // Netting happens before rows are built, so each pair of players shows one row at
                // most.
                CondensePayouts(UserPayoutsList);

                PayoutsViewsList.Add(new PayoutHeaderItem(TextResource.MyPayoutsHeader));

                foreach (var userPayout in UserPayoutsList)
                {
                    Color owesColor;
                    // When the user is the one being paid, the recipient's name becomes "You" and
                    // the row is green; otherwise the user is the debtor, the debtor's name
                    // becomes "You" and the owe wording is used.
                    if (CurrentUserGuid == userPayout.CustomerDetails.CustomerId)
                    {
                        owesColor = ColorUtil.GetColorFromHex(OwesGreenHex);
                        userPayout.CustomerDetails.FirstName = string.Empty;
                        userPayout.CustomerDetails.LastName = TextResource.PayoutsYou;
                        userPayout.OwesText = TextResource.PayoutsOwes;
                    }
                    else
                    {
                        owesColor = Color.Black;
                        userPayout.DebtorDetails.FirstName = string.Empty;
                        userPayout.DebtorDetails.LastName = TextResource.PayoutsYou;
                        userPayout.OwesText = TextResource.PayoutsOwe;
                    }

                    PayoutsViewsList.Add(new PayoutItem(userPayout, owesColor));
                }
            }

            if (OtherPayoutsList.Count > 0)
            {
                CondensePayouts(OtherPayoutsList);

                PayoutsViewsList.Add(new PayoutHeaderItem(TextResource.OtherPayoutsHeader));

                foreach (var payout in OtherPayoutsList)
                {
                    PayoutsViewsList.Add(new PayoutItem(payout, Color.Black));
                }
            }

            // Reached only when both groups are empty, for example when a finalized round has no
            // challenge results.
            if (PayoutsViewsList.Count == 0)
            {
                PayoutsViewsList.Add(new PayoutEmptyItem());
            }

            ViewManager.UpdateUi(PayoutsViewsList);
        }

        /// <summary>
        /// Merges payouts in place so each pair of players keeps a single net entry. Payouts in the
        /// same direction are added together; opposite payouts are subtracted, and the larger one
        /// survives with the difference. Example: A (recipient 1, debtor 2, 10), B (1, 2, 5), C (2,
        /// 1, 20). A absorbs B to make 15. Then A against C gives 15-20 &lt; 0, so C becomes 5 and
        /// A is removed. The index steps back so the outer loop restarts at 0, leaving only C
        /// (player 1 owes player 2, 5). Equal opposite amounts leave the first payout with 0.
        /// </summary>
        public virtual void CondensePayouts(IList<ChallengePayoutData> payoutsList)
        {
            for(int i = 0; i < payoutsList.Count - 1; i++)
            {
                ChallengePayoutData payout1 = payoutsList[i];
                for(int j = i + 1; j < payoutsList.Count; j++)
                {
                    ChallengePayoutData payout2 = payoutsList[j];
                    if (payout1.RecipientOutingID == payout2.RecipientOutingID && payout1.DebtorOutingID == payout2.DebtorOutingID)
                    {
                        payout1.AmountOwed = payout1.AmountOwed + payout2.AmountOwed;
                        payoutsList.Remove(payout2);
                        // The removal shifts later items down, so j steps back to examine the item
                        // that moved into this slot.
                        --j;
                    }
                    else if (payout1.RecipientOutingID == payout2.DebtorOutingID && payout1.DebtorOutingID == payout2.RecipientOutingID)
                    {
                        if ((payout1.AmountOwed - payout2.AmountOwed) < 0)
                        {
                            payout2.AmountOwed = (payout1.AmountOwed - payout2.AmountOwed) * -1;
                            payoutsList.Remove(payout1);
                            // payout1 is gone, so i steps back and the outer loop looks at the
                            // item that now holds its index.
                            --i;
                            --j;
                            break;
                        }
                        else
                        {
                            payout1.AmountOwed = (payout1.AmountOwed - payout2.AmountOwed);
                            payoutsList.Remove(payout2);
                            --j;
                        }
                    }
                }
            }
        }
    }
}
