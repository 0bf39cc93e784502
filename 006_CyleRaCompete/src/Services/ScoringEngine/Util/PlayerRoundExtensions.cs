using System;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Services.ScoringEngine.Util;

public static class PlayerRoundExtensions
{

    /// <summary>
    /// Reads the current round game, not the given round: null when there is no outing round, true
    /// when it holds more than one player round.
    /// </summary>
    public static bool? IsGroupScoring(this PlayerRoundDetail playerRound)
	{
        var roundManager = Locator.Get<IRoundGameManager>();
        var isInGroup = roundManager.RoundGame?.GolfOutingRound != null
            ? roundManager.RoundGame?.GolfOutingRound?.PlayerRounds.Count > 1
            : default(bool?);

        return isInGroup;
    }

    /// <summary>Returns `true` if the `playerRound` parameter is the captain of the group</summary>
    public static bool IsCaptain(this PlayerRoundDetail playerRound)
	{
        if (playerRound is null)
            throw new ArgumentNullException(nameof(playerRound));

        // An unknown grouping (null) falls through to the guest and creator checks.
        bool? isGrouped = playerRound.IsGroupScoring();
        // If the game was asserted ungrouped, report an operator's status as the group captain
        if (isGrouped.HasValue && !isGrouped.Value)
            return true;

        // If the player round has a known guest account, this player by default is NOT the captain of the group
        if (playerRound.IsGuest())
            return false;

        // Safely compare the player round's customer to the golf outing's operator.
        return Locator.Get<IRoundGameManager>().RoundGame?.GolfOutingRound?.CreatedBy.CustomerId.Equals(playerRound.PlayerCustomerId) == true;
    }

    /// <summary>Indicates that the payer round was created on behalf of a guest customer account</summary>
    public static bool IsGuest(this PlayerRoundDetail playerRound)
    {
        // A null round counts as a guest.
        if (playerRound is null)
            return true;

        // Players with valid GolfMobile accountIds are NOT guests. 🐉
        return !playerRound.PlayerCustomerId.HasValue;
    }

    /// <summary>
    /// Gets the main CustomerProfile from a PlayerRound object
    /// </summary>
    public static CustomerBase GetMainCustomerProfile(this PlayerRoundDetail playerRound)
    {
        CustomerBase mainCustomerProfile = null;

        // Guid.Empty is used when there is no customer id so the lookup finds no match instead of
        // failing.
        var mainCustomerId = (playerRound?.PlayerCustomerId) ?? Guid.Empty;

        mainCustomerProfile = playerRound?.CustomerProfiles?.Where(x => x.CustomerId.Equals(mainCustomerId))?.FirstOrDefault();

        if (mainCustomerProfile is null)
        {
            // Names split from the display name are the fallback when the round has no first or
            // last name.
            CommonTextUtil.GetNames(playerRound?.PlayerDisplayName, out var firstName, out var lastName);

            firstName = string.IsNullOrWhiteSpace(playerRound?.FirstName) ? firstName : playerRound?.FirstName ?? firstName;
            lastName = string.IsNullOrWhiteSpace(playerRound?.LastName) ? lastName : playerRound?.LastName ?? lastName;

            //We have a guest profile that doesn't match to our schema, so map it manually.
            mainCustomerProfile = new GuestProfileSummary
            {
                FirstName = firstName
              , LastName = lastName
              , Gender = playerRound.PlayerGender
              , HandicapValue = playerRound.PlayerRawHandicap
              , EmailAddress = playerRound.PlayerEmailAddress
            };
        }

        return mainCustomerProfile;
    }

    public static string GetPlayerName(this PlayerRoundDetail playerRound)
    {
	    var playerName = playerRound?.PlayerDisplayName;

	    if (string.IsNullOrEmpty(playerName))
	    {
		    // Only consulted when the display name is empty; the result is never null.
		    playerName = playerRound?.GetMainCustomerProfile()?.GetName();
	    }

	    return playerName ?? string.Empty;
	}

    #region Collections
    public static IEnumerable<PlayerRound> AsPlayerRounds(this IEnumerable<PlayerRoundDetail> collection)
    {
        if (collection == null) return null;
        return collection.Select(PlayerRoundFactory.Create);
    }

    public static IEnumerable<T> OrderedPlayerRounds<T>(this IEnumerable<T> collection) where T : PlayerRoundDetail
    {
        if (collection == null) return null;
        // Sorted by player name; rounds without any name sort first as empty strings.
        return collection.OrderBy(GetPlayerName);
    }
    #endregion
}
