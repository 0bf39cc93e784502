/*
 * Extension helpers answer scoring questions about one player's round and build request objects
 * from it. Hole lookups go through GetRoundHole, which the par, handicap and score-change helpers
 * share. Completion checks use PlayerRoundHoleExtensions.IsHoleScored on each hole in Holes, with
 * a null Holes list treated as empty. The round-wide helpers throw ArgumentNullException on a null
 * round, while GetRoundHole, CreateUpdateRoundRequest and IsNineHoleScoringComplete take a null
 * round without throwing.
 */
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyleRa.Compete.Services.CoursePlay.Util;

public static class PlayerRoundExtensions
{
    public static bool IsHandicapScoring(this PlayerRoundDetail playerRound)
    {
        if(playerRound == null)
        {
            throw new ArgumentNullException(nameof(playerRound));
        }

        // Any positive percentage counts as handicap scoring, so zero or a negative value means
        // gross-only play.
        return playerRound.HandicapPercentage > 0;
    }

    public static int GetGrossToPar(this PlayerRoundDetail playerRound)
    {
        if (playerRound == null)
        {
            throw new ArgumentNullException(nameof(playerRound));
        }
        // A null total maps to 0, so "not yet computed" reads the same as even par.
        return playerRound.GrossToPar ?? 0;
    }

    public static int GetNetToPar(this PlayerRoundDetail playerRound)
    {
        if (playerRound == null)
        {
            throw new ArgumentNullException(nameof(playerRound));
        }
        return playerRound.NetToPar ?? 0;
    }

    /// <summary>
    /// Returns null when the round is null, its Holes list is null, or no hole has that number.
    /// </summary>
    public static PlayerRoundHole? GetRoundHole(this PlayerRoundDetail playerRoundDetail, int holeNumber)
    {
        // Check if our free cast to the compete model was succesful. It should be...

        if (playerRoundDetail is CyleRa.Compete.Services.GraphApi.Models.PlayerRound playerRound)
        {
            // Hands the lookup to that type's own GetRoundHole when the runtime object is the
            // GraphApi PlayerRound.
            return playerRound.GetRoundHole(holeNumber);
        } else
        {
            return playerRoundDetail?.Holes?.FirstOrDefault(x => x.HoleNumber == holeNumber);
        }
    }

    public static int GetHolePar(this PlayerRoundDetail playerRound, int holeNumber)
    {
        // A null round and a missing hole both end in the same ArgumentException.
        var holeData = playerRound?.GetRoundHole(holeNumber);
        if(holeData == null)
        {
            throw new ArgumentException(nameof(holeNumber));
        }
        return holeData.Par;
    }

    public static int GetHoleHandicap(this PlayerRoundDetail playerRound, int holeNumber)
    {
        var holeData = playerRound?.GetRoundHole(holeNumber);
        if(holeData == null)
        {
            throw new ArgumentException(nameof(holeNumber));
        }
        return holeData.HoleHandicap;
    }

    public static bool IsAllScoringComplete(this PlayerRoundDetail playerRound)
    {
        if(playerRound == null)
        {
            throw new ArgumentNullException(nameof(playerRound));
        }
        // Counts down from NumberOfHoles once for each leading scored hole and stops at the first
        // unscored one. For example, with 18 holes and hole 5 unscored, the count stops at 14 and
        // the result is false. The result is true only when the count lands exactly on zero.
        var incompleteHoles = playerRound.NumberOfHoles;
        var holes = playerRound.Holes ?? new List<PlayerRoundHole>();
        foreach(var hole in holes)
        {
            if (!hole.IsHoleScored())
                break;
            incompleteHoles--;
        }
        return incompleteHoles == 0;
    }

    public static (bool isFrontNineComplete, bool isBackNineComplete) GetNineHoleScoringInfo(this PlayerRoundDetail playerRound)
    {
        if (playerRound == null)
        {
            throw new ArgumentNullException(nameof(playerRound));
        }

        // The course's hole count wins over the round's own count when a course is attached.
        var numHoles = playerRound.GolfCourse?.NumberOfHoles ?? playerRound.NumberOfHoles;
        // Example: 18 holes gives front 9 and back 9, while 9 holes gives front 9 and back 0.
        var totalNumFrontHoles = numHoles > 9 ? 9 : numHoles; //this is to cover case where user could pick only 9 holes for 18 hole courses
        var totalNumBackHoles = numHoles - totalNumFrontHoles;

        var scoredFrontCountHoleCount = 0;
        var scoredBackHoleCount = 0;

        var holes = playerRound.Holes ?? new List<PlayerRoundHole>();

        foreach (var hole in holes)
        {
            if (hole.IsHoleScored())
            {
                // Any scored hole numbered above the front count counts toward the back, for
                // example hole 10 on an 18-hole course.
                if (hole.HoleNumber <= totalNumFrontHoles) { scoredFrontCountHoleCount++; } 
                else { scoredBackHoleCount++; }
            }
        }
            

        var frontNineScored = scoredFrontCountHoleCount == totalNumFrontHoles;
        // With no back holes, the back nine mirrors the front result, so a nine-hole round reports
        // both halves alike.
        var backNineScored = totalNumBackHoles == 0? frontNineScored: scoredBackHoleCount == totalNumBackHoles;

        return (frontNineScored, backNineScored);
    }

    public static bool IsNineHoleScoringComplete(this PlayerRoundDetail playerRound)
    {
        // A null round falls back to (false, false), so the result is false.
        var (isFrontNineComplete, isBackNineComplete) = playerRound?.GetNineHoleScoringInfo() ?? default;

        return(isFrontNineComplete || isBackNineComplete); //either front or back.
    }

    /// <summary>
    /// Tolerates a null round. Missing values default to handicap 0, the current UTC time and
    /// starting hole 1.
    /// </summary>
    public static EditPlayerRoundRequest CreateUpdateRoundRequest(this PlayerRoundDetail playerRound) =>
        new()
        {
            DisplayName = playerRound?.PlayerDisplayName,
            HandicapPercentage = playerRound?.HandicapPercentage ?? 0,
            PlayerHandicap = playerRound?.PlayerRawHandicap,
            TeeMarker = playerRound?.MarkerName,
            TeeTimeUtc = playerRound?.TeeTimeUtc ?? DateTime.UtcNow,
            Notes = playerRound?.Notes,
            Gender = playerRound?.PlayerGender,
            PlayerEmailAddress = playerRound?.PlayerEmailAddress,
            StartingHole = playerRound?.StartingHole ?? 1
        };

    public static HoleScoreChange CreateScoreChangeContext(this PlayerRoundDetail playerRound, int holeNumber)
    {
        if (playerRound == null)
        {
            throw new ArgumentNullException(nameof(playerRound));
        }
        var holeData = playerRound.GetRoundHole(holeNumber);
        if(holeData == null)
        {
            throw new ArgumentException(nameof(holeNumber));
        }
        // Zero or negative penalties are sent as null rather than as a count.
        var penaltyStrokes = holeData.PenaltyStrokes <= 0 ? null : holeData.PenaltyStrokes;
        return new HoleScoreChange
        {
            PlayerRoundId = playerRound.PlayerRoundId,
            HoleNumber = holeNumber,
            HolePar = holeData.Par,
            HoleHandicap = holeData.HoleHandicap,
            Strokes = holeData.GrossStrokes,
            Putts = holeData.Putts,
            Penalties = penaltyStrokes,
            Fairway = holeData.FairwayHit
        };
    }
}
