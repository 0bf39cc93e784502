/*
 * Dictionary of SetHoleScoreRequest values keyed by player round id. Its factory builds a
 * one-entry instance and rejects a null request.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class HoleScoreRequests : Dictionary<int, SetHoleScoreRequest>
	{
		public static HoleScoreRequests Create(int playerRoundId, SetHoleScoreRequest holeScoreRequest)
		{
			// Only the request is checked; any playerRoundId value is accepted as the key.
			if (holeScoreRequest == null)
			{
				throw new ArgumentNullException(nameof(holeScoreRequest));
			}

			var ret = new HoleScoreRequests
			{
				{ playerRoundId, holeScoreRequest }
			};

			return ret;
		}
	}
}
