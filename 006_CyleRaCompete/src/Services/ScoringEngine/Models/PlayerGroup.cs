/*
 * Pairs a group id with a list of golfer social-interaction profile entries.
 */
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class PlayerGroup
	{
		public long GroupId { get; set; }
		public IList<RecentSocialInteractionProfileEntryBase> Golfers { get; set; }
	}
}
