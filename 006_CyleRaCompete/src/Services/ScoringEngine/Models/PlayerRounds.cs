/*
 * Keeps player rounds in a dictionary keyed by PlayerRoundId and marks one of them as the main
 * round through MainPlayerRoundId. Only the dictionary and the main id are data members. The list
 * views are rebuilt on each read: AllRounds sorts through the OrderedPlayerRounds extension,
 * OtherRounds drops the main round, and MyGroupRounds keeps the rounds in the main round's tee
 * group. Setting PlayerRound stores a round and makes it main.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.ScoringEngine.Util;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	[DataContract]
	public class PlayerRounds
	{
		[DataMember]
		public int? MainPlayerRoundId { get; protected set; }
		[DataMember]
		protected Dictionary<int, PlayerRound> PlayerRoundData { get; set; }

		[IgnoreDataMember]
		public int Count => PlayerRoundData.Count;

		[IgnoreDataMember]
		public PlayerRound PlayerRound
		{
			get
			{
				PlayerRound ret = null;
				if (MainPlayerRoundId != null)
				{
					ret = this[MainPlayerRoundId.Value];
				}
				return ret;
			}
			set
			{
				// A non-null value is stored first and then made main. Null deletes the current
				// main round from the dictionary as well as clearing the id.
				if (value != null)
				{
					InsertOrUpdate(value);
					MainPlayerRoundId = value.PlayerRoundId;
				}
				else if (MainPlayerRoundId != null)
				{
					Remove(MainPlayerRoundId.Value);
					MainPlayerRoundId = null;
				}
			}
		}

		/// <summary>
		/// Keeps the AllRounds order. When MainPlayerRoundId is null no int id equals it, so every
		/// round is kept.
		/// </summary>
		[IgnoreDataMember]
		public IList<PlayerRound> OtherRounds =>
			AllRounds?
				.Where(x => x.PlayerRoundId != MainPlayerRoundId)
				.ToList();

		[IgnoreDataMember]
		public IList<PlayerRound> AllRounds =>
			PlayerRoundData?
				.Values?
				.OrderedPlayerRounds()
				.ToList();

		/// <summary>
		/// With no main round, each round's tee group id is compared with null.
		/// </summary>
		[IgnoreDataMember]
		public IList<PlayerRound> MyGroupRounds =>
			AllRounds?
				.Where(x => x.GolfOutingRoundTeeGroupId == PlayerRound?.GolfOutingRoundTeeGroupId)
				.ToList();

		[IgnoreDataMember]
		public int? SharedScorecardId => PlayerRound?.SharedScorecardId;

		public PlayerRounds()
		{
			PlayerRoundData = new Dictionary<int, PlayerRound>();
		}

		public PlayerRounds(PlayerRound playerRound)
			: this()
		{
			if (playerRound == null)
			{
				throw new ArgumentNullException(nameof(playerRound));
			}

			// Goes through the PlayerRound setter, so the round is both stored and marked as main.
			PlayerRound = playerRound;
		}

		public PlayerRounds(PlayerRound playerRound, IList<PlayerRound> guestRounds)
			: this(playerRound)
		{
			// Guests are added after the main round, so a guest with the same PlayerRoundId
			// replaces the stored object while the main id stays the same.
			InsertOrUpdate(guestRounds);
		}

		public PlayerRound this[int playerRoundId]
		{
			get
			{
				// A missing id returns null instead of throwing.
				if (PlayerRoundData.TryGetValue(playerRoundId, out var ret))
				{
					return ret;
				}
				return null;
			}
			// Adds or overwrites an entry without touching MainPlayerRoundId.
			set => PlayerRoundData[playerRoundId] = value;
		}

		public void InsertOrUpdate(PlayerRound playerRound)
		{
			if (playerRound == null)
			{
				throw new ArgumentNullException(nameof(playerRound));
			}

			this[playerRound.PlayerRoundId] = playerRound;
		}

		public void InsertOrUpdate(IList<PlayerRound> playerRounds)
		{
			if (playerRounds == null)
			{
				throw new ArgumentNullException(nameof(playerRounds));
			}

			foreach (var roundItem in playerRounds)
			{
				// A null element throws at roundItem.PlayerRoundId, and the entries written before
				// it stay in place.
				this[roundItem.PlayerRoundId] = roundItem;
			}
		}

		public void Remove(int playerRoundId)
		{
			// Removing an absent id does nothing, and MainPlayerRoundId is left as it was even if
			// it named this id.
			if(PlayerRoundData?.ContainsKey(playerRoundId) ?? false)
			{
				PlayerRoundData?.Remove(playerRoundId);
			}
		}

		public void ReplaceWith(IList<PlayerRound> playerRounds)
		{
			if (playerRounds == null)
			{
				throw new ArgumentNullException(nameof(playerRounds));
			}

			// Example: with main id 7, a new list holding ids 3 and 7 keeps main id 7, now
			// pointing at the new object; a list holding only id 3 makes PlayerRound null, so the
			// id is reset.
			PlayerRoundData?.Clear();
			InsertOrUpdate(playerRounds);
			if(PlayerRound == null)
			{
				MainPlayerRoundId = null;
			}
		}
	}
}
