using System;

namespace Cylera.Social.Model.Services.Common
{
	/// <summary>
	/// A reservation as the invite screens show it, seen from the signed-in user.
	/// </summary>
	public class ReservationData
	{
		public InviteOwnership Relationship { get; set; }

		public bool IsOwner => Relationship == InviteOwnership.Owner;

		/// <summary>The reservation's owner, who sends the invites.</summary>
		public ProfileDetails Inviter { get; set; }

		public int PlayerCount { get; set; }

		/// <summary>Tee time at the course's offset.</summary>
		public DateTimeOffset Date { get; set; }

		public bool IsExpired => Date < DateTimeOffset.Now;

		/// <summary>A group reservation: each golfer pays their own share.</summary>
		public bool IsSplitPayment { get; set; }

		public long FacilityId { get; set; }

		public long ReviewId { get; set; }
	}
}
