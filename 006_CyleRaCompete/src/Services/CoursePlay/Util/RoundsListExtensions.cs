/*
 * Aggregate checks run over a list of player rounds. The two "all" checks look only at rounds in
 * the same tee group as userRound and return false at the first incomplete one. The "any" checks
 * scan every round and return true at the first match. A null list throws ArgumentNullException.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Services.CoursePlay.Util;

public static class RoundsListExtensions
{
    /// <summary>
    /// An empty list, or one with no rounds in the user's tee group, returns true.
    /// </summary>
    public static bool IsAllScoringComplete(this IList<PlayerRoundDetail> playerRounds, PlayerRoundDetail userRound)
    {
        if (playerRounds == null)
        {
            throw new ArgumentNullException(nameof(playerRounds));
        }

        foreach (var playerRound in playerRounds ?? new List<PlayerRoundDetail>())
        {
            // Rounds are matched by tee group id. userRound itself is compared too if it is in the
            // list.
            if (userRound.GolfOutingRoundTeeGroupId == playerRound.GolfOutingRoundTeeGroupId)
            {
                if (!playerRound.IsAllScoringComplete())
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Every round in the group must have finished at least one nine. The nines need not be the
    /// same across players.
    /// </summary>
    public static bool IsNineHoleScoringComplete(this IList<PlayerRoundDetail> playerRounds, PlayerRoundDetail userRound)
    {
        if (playerRounds == null)
        {
            throw new ArgumentNullException(nameof(playerRounds));
        }

        foreach (var playerRound in playerRounds ?? new List<PlayerRoundDetail>())
        {
            if (userRound.GolfOutingRoundTeeGroupId == playerRound.GolfOutingRoundTeeGroupId)
            {
                if (!playerRound.IsNineHoleScoringComplete())
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Unlike the group checks, this has no tee-group filter. An empty list returns false.
    /// </summary>
    public static bool IsAnyNineHoleScoringComplete(this IList<PlayerRoundDetail> playerRounds)
    {
        if (playerRounds == null)
        {
            throw new ArgumentNullException(nameof(playerRounds));
        }

        foreach (var playerRound in playerRounds ?? new List<PlayerRoundDetail>())
        {
            if (playerRound.IsNineHoleScoringComplete())
            {
                return true;
            }
        }

        return false;
    }

    public static bool IsAnyRoundFinalized(this IList<PlayerRoundDetail> playerRounds)
    {
        if (playerRounds == null)
        {
            throw new ArgumentNullException(nameof(playerRounds));
        }
        foreach (var playerRound in playerRounds ?? new List<PlayerRoundDetail>())
        {
            // This reads the IsFinalized flag directly and does not check hole scores.
            if (playerRound.IsFinalized)
            {
                return true;
            }
        }
        return false;
    }
}
