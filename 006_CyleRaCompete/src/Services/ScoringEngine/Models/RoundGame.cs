/*
 * Extends RoundContext with computed flags and views. PlayerRound aliases UserPlayerRound. A round
 * counts as a competition round when Competition is set, and as group scoring with more than one
 * player round.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	[DataContract]
	public class RoundGame : RoundContext
	{
		[IgnoreDataMember]
		public PlayerRoundDetail PlayerRound => UserPlayerRound;

		[IgnoreDataMember]
		public bool IsCompetitionRound => Competition != null;

		/// <summary>
		/// A null GolfOutingRound gives false, because the lifted comparison null &gt; 1 is false.
		/// </summary>
		[IgnoreDataMember]
		public bool IsGroupScoringRound => GolfOutingRound?.PlayerRounds.Count > 1;
	}
}
