/*
 * View data for a player's card while round results are pending: the player's challenge results,
 * flags for the current user and finalization, and earnings text. CompareTo orders cards by higher
 * total earnings first, then fewer net strokes, then fewer gross strokes. A stroke count of 0 is
 * treated as 1000 so players without a score sort after those with one. PlayerChallengeResult and
 * PlayerStageResult are plain holders for the per-challenge and per-stage rows.
 */
using System.Collections.Generic;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges
{
    public class PendingResultPlayerCard : PlayerCard
    {
        public IList<PlayerChallengeResult> ChallengeResults { get; set; }

        public bool IsCurrentUser { get; set; }

        /// <summary>
        /// The cast to int drops the fraction, so 12.75 shows as "+12" and -3.5 shows as "-3"; zero
        /// shows without a sign.
        /// </summary>
        public string TotalEarningsString => TotalEarnings.Amount > 0 ? $"+{(int)TotalEarnings.Amount}" : $"{(int)TotalEarnings.Amount}";

        public bool IsFinalized { get; set; }

        public override bool ShowEarnings => ChallengeResults?.Count > 0;

        public string EarningsLabelText => GetEarningsText(this);

        public override int CompareTo(PlayerCard obj)
        {
            if (obj == null)
                return -1;

            // The earnings gap is scaled by 100 before the int cast so fractional gaps still give
            // a nonzero order: this 12.5 against other 10 gives -250, so this card comes first.
            if (TotalEarnings != obj.TotalEarnings)
                return (int)((obj.TotalEarnings.Amount - TotalEarnings.Amount) * 100);

            int netStrokes = NetStrokes;
            // A zero score is lifted to 1000 so an unscored player sorts after everyone who has a
            // score.
            if (netStrokes == 0) netStrokes += 1000;
            int objNetStrokes = obj.NetStrokes;
            if (objNetStrokes == 0) objNetStrokes += 1000;
            if (netStrokes != objNetStrokes)
                return (netStrokes - objNetStrokes) * 100;
            int grossStrokes = GrossStrokes;
            if (grossStrokes == 0) grossStrokes += 1000;
            int objGrossStrokes = obj.GrossStrokes;
            if (objGrossStrokes == 0) objGrossStrokes += 1000;
            return (grossStrokes - objGrossStrokes) * 100;
        }

        /// <summary>
        /// Earnings are padded with a space on each side and shown only when the card has challenge
        /// results; otherwise the text is empty.
        /// </summary>
        public string GetEarningsText(PlayerCard playerCard) => playerCard.ShowEarnings ? $" {(playerCard.TotalEarnings.Amount > 0 ? "+" : string.Empty)}{(int)playerCard.TotalEarnings.Amount} " : string.Empty;
    }

    public class PlayerChallengeResult
    {
        public string ChallengeName { get; set; }

        public string NetEarnings { get; set; }

        public string ToParHeaderText { get; set; }

        public IList<PlayerStageResult> StageResults { get; set; }

        public string GameIconUrl { get; set; }
    }
    public class PlayerStageResult
    {
        public string Position { get; set; }

        public string StageName { get; set; }

        public string ToParValue { get; set; }

        public Golf.Abstractions.Models.Money.Money NetEarnings { get; set; }

        public string NetEarningsValue { get; set; }
    }
}
