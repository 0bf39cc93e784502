/*
 * Scorecard header for one player, built from a profile. Photo, name and initials come from the
 * profile, while the handicap text and the tooltip and animation flags are set by the caller. A
 * player counts as a guest when there is no profile or its customer type is anything other than
 * Registered.
 */
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Services.CoursePlay;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Compete.CoursePlay.Models
{
	public class ScorecardPlayerItem : CyleRa.Compete.Base.Models.ViewItem<PlayerProfile>
	{
		public string UserPhotoUrl => Data?.PhotoUri;
		
		public string NameText => Data?.GetName();
		
		public string InitialsText => NameText?.Initials();
		
		public string CourseHandicapText { get; set; }
		
		public string GuestToolTipText => TextResource.ScorecardGuestTooltipText;
		
		public bool IsGuest => Data == null || Data.CustomerType != CustomerType.Registered;

		public bool NeedToShowTooltip { get; set; }
		
		public bool NeedGuestAnimation { get; set; }
	}
}
