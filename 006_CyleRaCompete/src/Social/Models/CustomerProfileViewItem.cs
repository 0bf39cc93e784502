/*
 * Display item for a recent social-interaction profile entry, which is either a customer profile
 * or an off-platform contact treated as a guest. Most text properties pattern-match Data on those
 * two subtypes, so other entry subtypes yield null or empty values.
 */
using System;
using System.Threading.Tasks;
using Cylera.Social.Model;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Features.Social.Util;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Social.ViewModels.ProfileScreen.Util;
using CyleRa.Social.ViewModels.Utils;

namespace CyleRa.Compete.Social.Models
{
	public class CustomerProfileViewItem : ViewItem<RecentSocialInteractionProfileEntryBase>
	{
		public string UserPhotoUrl { get; set; }
		/// <summary>
		/// Guest names get two spaces and the guest identifier text appended; any other subtype
		/// gives null.
		/// </summary>
		public string NameText =>
			Data switch
			{
				RecentSocialInteractionCustomerProfileEntry p => p.GetName(),
				RecentSocialInteractionOffPlatformContactProfileEntry p => $"{p.GetName()}  {RecentSocialInteractionProfileEntryBaseUtil.GuestIdentifierText}",
				_ => null
			};

		public string InitialsText => Data.GetInitials();
		public string ShortNameText => Data.GetShortName();

		/// <summary>
		/// Non-null only for guests, taken from their off-platform contact.
		/// </summary>
		public string EmailAddress =>
			Data is RecentSocialInteractionOffPlatformContactProfileEntry offPlatformGuestEntry
				? offPlatformGuestEntry.OffPlatformContact.EmailAddress
				: null; // Only use for guests

		public bool IsGuest => Data is RecentSocialInteractionOffPlatformContactProfileEntry;
		public long GroupId { get; set; }
		public string GroupName { get; set; }

		/// <summary>
		/// Customer entries use their primary handicap value, and guests use their contact handicap
		/// cast to float. A missing step in either chain gives null.
		/// </summary>
		protected float? Handicap =>
			Data switch
			{
				RecentSocialInteractionCustomerProfileEntry p => p.CustomerProfile?.PrimaryHandicap?.HandicapValue,
				RecentSocialInteractionOffPlatformContactProfileEntry p => p.OffPlatformContact?.Handicap == null ? null : (float?)p.OffPlatformContact.Handicap,
				_ => null
			};

		/// <summary>
		/// True only for customer entries whose primary handicap provider id equals
		/// USGAHandicapProviderID; guests are always false.
		/// </summary>
		public bool IsHandicapLinked =>
			Data is RecentSocialInteractionCustomerProfileEntry p
			&& p?.CustomerProfile?.PrimaryHandicap?.HandicapProviderId == USGAHandicapProviderID;

		public bool LinkedHandicapEnabled { get; set; }

		public virtual string HandicapNumberText => ScorecardUtil.GetHcpText(Handicap);

		/// <summary>
		/// Joins the label from LinkedHandicapUtil, called with false, to the handicap text with a
		/// single space.
		/// </summary>
		public virtual async Task<string> GetHandicapTextAsync() => await LinkedHandicapUtil.GetHandicapLabelAsync(false) + " " + ScorecardUtil.GetHcpText(Handicap);

		/// <summary>
		/// Non-customer entries give an empty string, while a customer without an address gives
		/// null.
		/// </summary>
		public virtual string LocationText =>
			Data is RecentSocialInteractionCustomerProfileEntry p
				? p.CustomerProfile?.Address?.GetAddress()
				: string.Empty;

		/// <summary>
		/// Protected and mutable, so subclasses can change the provider id that IsHandicapLinked
		/// compares against.
		/// </summary>
		protected int USGAHandicapProviderID = 3;
	}
}
