/*
 * Converts a PlayerRoundDetail into a PlayerRound. An instance that already is a PlayerRound comes
 * back unchanged; any other instance is copied through a JSON round trip into a new PlayerRound.
 */
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using Newtonsoft.Json;

namespace CyleRa.Compete.Services.ScoringEngine.Util;

public static class PlayerRoundFactory
{
	public static PlayerRound Create(PlayerRoundDetail playerRoundDetail)
	{
		if (playerRoundDetail is PlayerRound playerRound) return playerRound;

		// Null values are left out, so the new PlayerRound keeps its own defaults for them.
		// Without type names, the JSON always deserializes as PlayerRound, whatever the source's
		// runtime type. Only properties that serialize under matching names carry over.
		JsonSerializerSettings settings = new JsonSerializerSettings
		{
			TypeNameHandling = TypeNameHandling.None,
			NullValueHandling = NullValueHandling.Ignore
		};
		var serialized = JsonConvert.SerializeObject(playerRoundDetail, settings);

		return JsonConvert.DeserializeObject<PlayerRound>(serialized, settings);
	}
}
