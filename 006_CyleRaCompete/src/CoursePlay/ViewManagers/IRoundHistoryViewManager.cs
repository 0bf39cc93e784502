/*
 * Round history list callbacks for a user who is not signed in, an empty history, items updated
 * with a CollectionChange, and one round removed at a list position. They also open a scorecard by
 * outing, outing round and player round ids, or the post-score bottom sheet.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Library;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System.Collections.Generic;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundHistoryViewManager : IBaseViewManager, IProgressViewManager
    {
        void OnNotAuthenticated();
        void OnRoundHistoryEmpty();

        void OnRoundHistoryUpdated(IList<RoundHistoryItem> items, CollectionChange collectionChange);

        void ShowRoundScorecard(int outingID, int outingRoundID, int playerRoundID);

        void OnPlayerRoundRemoved(int position);

        void ShowPostScoreBottomSheet(PlayerRoundDetail playerRound);
    }
}
