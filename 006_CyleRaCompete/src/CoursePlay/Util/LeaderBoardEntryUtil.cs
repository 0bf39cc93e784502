/*
 * Extension methods that turn a leaderboard entry into display strings for its score, total, total
 * label, position and holes played. Stroke entries use net to par and net total strokes. Points
 * entries use total points. Any other entry type, or a null entry, falls back to the shared
 * placeholder text.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;

namespace CyleRa.Compete.CoursePlay.Util;

public static class LeaderBoardEntryUtil
{
    public static string GetScoreLabel(this LeaderBoardEntryBase leaderboardEntry)
    {
        var scoreLabel = Compete.Util.TextResource.ValuePlaceholder;

        // The two type checks run separately, and each one can overwrite the placeholder.
        if (leaderboardEntry is IndividualStrokeLeaderBoardEntry strokeEntry)
        {
            scoreLabel = ScorecardUtil.GetToParText(strokeEntry.NetToPar);
        }

        if (leaderboardEntry is IndividualPointsLeaderBoardEntry pointsEntry)
        {
            // A points entry with no points yet shows the placeholder rather than an empty string.
            scoreLabel = pointsEntry.TotalPoints?.ToString() ?? Compete.Util.TextResource.ValuePlaceholder;
        }

        return scoreLabel;
    }

    public static string GetTotal(this LeaderBoardEntryBase leaderboardEntry)
    {
        var total = Compete.Util.TextResource.ValuePlaceholder;

        if (leaderboardEntry is IndividualStrokeLeaderBoardEntry strokeEntry)
        {
            total = strokeEntry.NetTotalStrokes.ToString();
        }

        if (leaderboardEntry is IndividualPointsLeaderBoardEntry pointsEntry)
        {
            total = pointsEntry.TotalPoints?.ToString() ?? Compete.Util.TextResource.ValuePlaceholder;
        }

        return total;
    }

    public static string GetTotalLabel(this LeaderBoardEntryBase leaderboardEntry)
    {
        // The strokes label is the default, so stroke entries and unknown entry types both get it.
        var label = Compete.Util.TextResource.StrokesScore.ToUpper();

        if (leaderboardEntry is IndividualPointsLeaderBoardEntry)
        {
            label = Compete.Util.TextResource.PointsScore.ToUpper();
        }
        
        return label;
    }

    public static string GetPositionLabel(this LeaderBoardEntryBase leaderboardEntry)
    {
        // A null entry gives a null rank, and that case ends as the placeholder.
        var rank = leaderboardEntry?.Rank;
        if (rank?.DidNotFinish == true)
        {
            return "DNF";
        }
        
        // A rank of 3 that is tied gives "T3", and an untied rank of 3 gives "3".
        string? positionLabel = rank?.Tied == true ? $"T{rank.Rank}" : rank?.Rank.ToString();

        // An entry with no holes played (null or 0) shows the placeholder instead of any rank,
        // although DNF was already returned above.
        if (leaderboardEntry?.ThruHole == null || leaderboardEntry.ThruHole == 0)
        {
            positionLabel = null;
        }

        return positionLabel ?? Compete.Util.TextResource.ValuePlaceholder;
    }

    public static string GetThruLabel(this LeaderBoardEntryBase? leaderboardEntry)
    {
        // Unlike the position label, a ThruHole of 0 shows as "0" here; only null gives the
        // placeholder.
        return leaderboardEntry?.ThruHole?.ToString() ?? Compete.Util.TextResource.ValuePlaceholder;
    }

}
