/*
 * Base for providers that build a RoundScorecard. Derived classes implement GetRoundScorecard and
 * use the protected helpers to turn player-round holes or course handicap data into HoleDetail
 * lists, per-hole HoleScore lists and PlayerProfile objects. The helpers keep no state of their
 * own. The GetHoleDetails overload that takes a list of rounds calls the single-round overload for
 * each round and merges the results by hole number. GetPaddedHoleScores lines a score list up with
 * a hole count, such as the one from GetHoleNumberCount. Editing a round does nothing unless a
 * derived provider overrides it.
 */
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    public abstract class BaseRoundScorecardProvider : IRoundScorecardProvider
    {
        public abstract Task<RoundScorecard> GetRoundScorecard(bool forceFetch = false);

        /// <summary>
        /// Counts distinct hole numbers across all rounds rather than summing them; for example,
        /// one round with holes 1–9 and another with holes 1–18 gives 18.
        /// </summary>
        protected virtual int GetHoleNumberCount(IList<PlayerRoundDetail> playerRounds) {
            var uniqueHoles = new HashSet<byte>(playerRounds.SelectMany(x => x.Holes).Select(x => x.HoleNumber));
            return uniqueHoles.Count;
        }

        protected virtual IList<HoleDetail> GetHoleDetails(IList<PlayerRoundHole> roundHoles) {
            // Round data carries a single par, so the same value is copied into both the male and
            // female par.
            HoleDetail ToHoleDetail(PlayerRoundHole roundHole) {
                return new HoleDetail {
                    HoleNumber = roundHole.HoleNumber,
                    MaleHolePar = roundHole.Par,
                    FemaleHolePar = roundHole.Par,
                    HoleHandicap = roundHole.HoleHandicap
                };
            }

            if(roundHoles == null)
            {
                return null;
            }

            // Each hole is mapped one to one, keeping input order; ToList below turns the lazy
            // sequence into a list.
            var holeDetails = roundHoles.Select(ToHoleDetail);

            if (holeDetails == null)
            {
                return null;
            }

            return holeDetails.ToList();
        }

        /// <summary>
        /// Orders details by HoleNumber and treats a null detail as hole 0; inside a SortedSet, two
        /// details with the same hole number count as the same element.
        /// </summary>
        class HoleDetailComparer : IComparer<HoleDetail>
        {
            public int Compare(HoleDetail x, HoleDetail y)
            {
                var xn = x?.HoleNumber ?? 0;
                var yn = y?.HoleNumber ?? 0;
                return xn.CompareTo(yn);
            }
        }

        protected virtual IList<HoleDetail> GetHoleDetails(IList<PlayerRoundDetail> playerRounds) {

            if (playerRounds == null)
            {
                return null;
            }

            // Because the comparer sees equal hole numbers as equal, UnionWith skips holes already
            // present, so the first round containing a hole supplies its detail; for example,
            // rounds with holes 1–3 and then 1–18 yield 18 details in ascending order, with holes
            // 1–3 taken from the first round.
            var holeDetails = new SortedSet<HoleDetail>(new HoleDetailComparer());

            foreach (var playerRound in playerRounds)
            {
                // A null round or a round with null Holes gives null here and is skipped, not
                // treated as an error.
                var details = GetHoleDetails(playerRound?.Holes);
                if (details != null)
                {
                    holeDetails.UnionWith(details);
                }
            }

            return holeDetails.ToList();
        }

        protected virtual IList<HoleDetail> GetHoleDetails(GolfCourse golfCourse, Gender gender) {

            // Both pars are always copied; only the handicap depends on gender, taken from the
            // second argument when gender is Female and from the first otherwise.
            HoleDetail ToHoleDetail(HoleHandicap male, HoleHandicap female) {
                return new HoleDetail {
                    HoleNumber = male.HoleNumber,
                    MaleHolePar = male.Par,
                    FemaleHolePar = female.Par,
                    HoleHandicap = (gender == Gender.Female) ? female.Handicap : male.Handicap
                };
            }

            var holeDetails = new List<HoleDetail>();
            var maleHandicaps = golfCourse?.FemaleHoleHandicaps ?? golfCourse?.MaleHoleHandicaps;
            var femaleHandicaps = golfCourse?.MaleHoleHandicaps ?? golfCourse?.FemaleHoleHandicaps;

            for (int i = 0; i < femaleHandicaps.Count; i++) {
                holeDetails.Add(ToHoleDetail(femaleHandicaps[i], maleHandicaps[i]));
            }

            return holeDetails;
        }

        /// <summary>
        /// Null input returns null; otherwise each hole becomes one score in input order, with the
        /// to-par values taken from the round hole's GetGrossToPar and GetNetToPar.
        /// </summary>
        protected virtual IList<HoleScore> GetHoleScores(IList<PlayerRoundHole> roundHoles) {

            HoleScore ToHoleScore(PlayerRoundHole roundHole)
            {
                return new HoleScore
                {
                    HoleNumber = roundHole.HoleNumber,
                    GrossScore = roundHole.GrossStrokes,
                    GrossToPar = roundHole.GetGrossToPar(),
                    NetScore = roundHole.NetStrokes,
                    NetToPar = roundHole.GetNetToPar(),
                    PointsScore = roundHole.Points,
                    StrokeAdjustment = roundHole.StrokeAdjustment
                };
            }

            if(roundHoles == null)
            {
                return null;
            }

            var holeScores = roundHoles.Select(ToHoleScore);

            if (holeScores == null)
            {
                return null;
            }

            return holeScores.ToList();
        }

        protected virtual IList<HoleScore> GetPaddedHoleScores(int numberOfHoles, IList<HoleScore> holeScores)
        {
            if (holeScores == null)
            {
                return null;
            }

            // Padding happens only when there are fewer scores than holes; otherwise the list
            // comes back unchanged. For example, 18 holes with scores for holes 1, 2 and 5 produce
            // 18 entries, and every slot other than 0, 1 and 4 holds an empty HoleScore.
            if (numberOfHoles > holeScores.Count)
            {
                var paddedHoleScores = new HoleScore[numberOfHoles];
                for (var i = 0; i < numberOfHoles; i++)
                {
                    paddedHoleScores[i] = new HoleScore();
                }

                //Fit holeScores holes in positions according to holenumber
                foreach (var holeScore in holeScores)
                {
                    // Hole numbers are 1-based, so hole n goes into index n − 1, and the scores
                    // end up in hole order whatever order they arrived in.
                    paddedHoleScores[holeScore.HoleNumber - 1] = holeScore;
                }

                holeScores = paddedHoleScores.ToList();
            }

            return holeScores;
        }

        /// <summary>
        /// Every field tolerates a null profile; CustomerType and Gender fall back to their defaults.
        /// </summary>
        protected virtual PlayerProfile GetPlayerProfile(CustomerBase customerProfile) {

            // An empty or null avatar gives a null PhotoUri.
            var photoUrl = PhotoHelper.GetPhotoUrl(customerProfile?.AvatarUri);

            // Email is filled only when the profile is a GuestProfileSummary; every other profile
            // type gets an empty string, not null.
            return new PlayerProfile
            {
                CustomerId = customerProfile?.CustomerId,
                FirstName = customerProfile?.FirstName,
                LastName = customerProfile?.LastName,
                PhotoUri = photoUrl,
                CustomerType = customerProfile?.CustomerType ?? default,
                Gender = customerProfile?.Gender ?? default,
                Email = (customerProfile as GuestProfileSummary)?.EmailAddress ?? string.Empty
            };
        }

        /// <summary>
        /// Returns a finished task so callers can always await it; derived providers may override
        /// it to apply the edit.
        /// </summary>
        public virtual Task UpdatePlayerRoundAsync(int playerRoundId, EditPlayerRoundRequest request)
        {
            //Default do nothing
            return Task.CompletedTask;
        }
    }
}
