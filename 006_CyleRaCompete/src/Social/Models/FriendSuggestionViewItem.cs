using System;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.ProfileScreen.Util;

namespace CyleRa.Compete.Social.Models
{
	/// <summary>
	/// A suggested friend, with delete and send-request actions supplied by the owning screen.
	/// </summary>
	public class FriendSuggestionViewItem : SocialProfileViewItem
	{
		public Action DeleteAction { get; set; }
		public Action SendRequestAction { get; set; }
		/// <summary>
		/// Disabled only once the relationship is PendingInviteeConfirmation. Every other state, including
		/// existing friends, leaves the button enabled.
		/// </summary>
		public bool SendRequestActionEnabled
		{
			get
			{
				var relationship = SocialProfileUtil.GetRelationship(Data);

				if (relationship == ProfileRelationshipType.PendingInviteeConfirmation)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}

		public string SendRequestActionText
		{
			get
			{
				var relationship = SocialProfileUtil.GetRelationship(Data);
				// Only None and PendingInviteeConfirmation get a label. Other relationships give null text
				// even though the button stays enabled.
				switch (relationship)
				{
					case ProfileRelationshipType.None:
						return Resource.SendRequest;
					case ProfileRelationshipType.PendingInviteeConfirmation:
						return Resource.RequestPending;
					default:
						return null;
				}
			}
		}
	}
}
