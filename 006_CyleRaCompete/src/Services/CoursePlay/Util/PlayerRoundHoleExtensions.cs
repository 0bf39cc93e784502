/*
 * Per-hole helpers read one hole's status, strokes and par. Each throws ArgumentException on a
 * null hole. A gross stroke count of zero or less is treated as "no score entered", which gives a
 * null score or a to-par of 0.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System;

namespace CyleRa.Compete.Services.CoursePlay.Util;

public static class PlayerRoundHoleExtensions
{
    public static bool IsHoleScored(this PlayerRoundHole holeData)
    {
        if (holeData == null) { throw new ArgumentException(nameof(holeData)); }
        // Any status other than Unscored counts as scored.
        return holeData.Status != PlayerRoundHoleStatus.Unscored;
    }

    public static int? GetGrossScore(this PlayerRoundHole holeData)
    {
        if (holeData == null) { throw new ArgumentException(nameof(holeData)); }
        var grossScore = holeData.GrossStrokes;
        return grossScore <= 0 ? null : grossScore;
    }

    public static int? GetNetScore(this PlayerRoundHole holeData)
    {
        if (holeData == null) { throw new ArgumentException(nameof(holeData)); }
        var netScore = holeData.NetStrokes;
        return netScore == null ? null : netScore;
    }

    public static int GetGrossToPar(this PlayerRoundHole holeData)
    {
        if (holeData == null) { throw new ArgumentException(nameof(holeData)); }
        var par = holeData.Par;
        var grossScore = holeData.GrossStrokes;
        // Example: par 4 with 6 strokes gives +2, and 0 strokes gives 0.
        return grossScore <= 0 ? 0 : grossScore - par;
    }

    public static int GetNetToPar(this PlayerRoundHole holeData)
    {
        if (holeData == null) { throw new ArgumentException(nameof(holeData)); }

        // Net to par is computed only once gross strokes exist. If net strokes are also missing,
        // the result is 0.
        if (holeData.GrossStrokes > 0)
        {
            var par = holeData.Par;
            var netScore = holeData.NetStrokes;
            return netScore == null ? 0 : netScore.Value - par;
        }
        return 0;
    }
}
