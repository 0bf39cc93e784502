/*
 * Presents a Challenge together with its side game and invite status as display strings: icon URL,
 * title, buy-in amount and a status label. With null Data the title and buy-in texts are null, and
 * with no side game the icon URL is null.
 */
using CyleRa.Compete.Services.CoursePlay.Util;

using CyleRa.Compete.Services.GraphApi.Util;

using CyleRa.Compete.Base.Models;

using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupChallengeItem : ViewItem<Challenge>
    {
        public CasualPlaySideGameDetail SideGame { get; set; }
        public ChallengeInviteStatus? InviteStatus { get; set; }

        public string IconUrl => SideGame?.GetIconUrl();

        public string TitleText => Data?.Title;

        public string BuyInAmountText => Data?.TotalBuyInAmount.GetStringValue();

        public string InviteStatusText
        {
            get
            {
                // Only Declined and Accepted get their own label; a missing status or any other
                // value reads PENDING.
                if (InviteStatus.HasValue)
                {
                    switch (InviteStatus.Value)
                    {
                        case ChallengeInviteStatus.Declined:
                            return "DECLINED";
                        case ChallengeInviteStatus.Accepted:
                            return "ACCEPTED";
                    }
                }

                return "PENDING";
            }
        }
    }
}
