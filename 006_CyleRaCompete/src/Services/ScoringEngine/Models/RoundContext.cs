/*
 * Holds the stored data for one round: course, hole features, side games, challenges, competition,
 * outing, outing round and tee groups. UserRoundId picks the user's own player round. Only the
 * data members are serialized. OutingPlayers, UserPlayerRound, OtherRounds and MyGroupRounds are
 * recomputed from GolfOuting and GolfOutingRound on every read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	[DataContract]
	public class RoundContext
	{
		[DataMember]
		public GolfCourse GolfCourse { get; set; }
		[DataMember]
		public HoleFeatures HoleFeatures { get; set; }
		[DataMember]
		public IList<CasualPlaySideGameDetail> SideGames { get; set; }
		[DataMember]
		public IList<Challenge> Challenges { get; set; }
		[DataMember]
		public CompetitionDetail Competition { get; set; }
		[DataMember]
		public GolfOutingDetail GolfOuting { get; set; }

		/// <summary>
		/// Copies the outing's paginated items into a new list; the result is null if any link in
		/// the chain is null.
		/// </summary>
		[IgnoreDataMember]
		public List<GolfOutingPlayer> OutingPlayers => GolfOuting?.PlayerListPaginated?.Items?.ToList();

		[DataMember]
		public GolfOutingRoundDetail GolfOutingRound { get; set; }
		[DataMember]
		public IList<GolfOutingRoundTeeGroup> TeeGroups { get; set; }
		/// <summary>
		/// Falls back to the first round when none matches UserRoundId. For example, UserRoundId 0
		/// with rounds 12 and 15 gives round 12. The result is null when there are no rounds.
		/// </summary>
		[IgnoreDataMember]
		public PlayerRoundDetail UserPlayerRound => GolfOutingRound?.PlayerRounds?.FirstOrDefault(x => x.PlayerRoundId == UserRoundId) ?? GolfOutingRound?.PlayerRounds?.FirstOrDefault();
		[DataMember]
		public int UserRoundId { get; set; }

		[DataMember]
		public bool RoundSummaryInitialized { get; set; }

		/// <summary>
		/// Filters on UserRoundId rather than on UserPlayerRound, so a round chosen by the fallback
		/// still appears here.
		/// </summary>
		[IgnoreDataMember]
		public IList<PlayerRoundDetail> OtherRounds =>
			GolfOutingRound?.PlayerRounds?
				.Where(x => x.PlayerRoundId != UserRoundId)
				.ToList();

		/// <summary>
		/// The tee group comes from UserPlayerRound, so it follows the same fallback to the first
		/// round.
		/// </summary>
		[IgnoreDataMember]
		public IList<PlayerRoundDetail> MyGroupRounds =>
			GolfOutingRound?.PlayerRounds?
				.Where(x => x.GolfOutingRoundTeeGroupId == UserPlayerRound?.GolfOutingRoundTeeGroupId)
				.ToList();
	}
}
