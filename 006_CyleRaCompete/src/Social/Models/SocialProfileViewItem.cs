/*
 * Display item for profile details whose name, location and initials are derived from Data. The
 * initials are null when Data is null.
 */
using Cylera.Social.Model;
using CyleRa.Compete.Base.Models;
using CyleRa.Social.ViewModels.ProfileScreen.Util;
using CyleRa.Social.ViewModels.Utils;

namespace CyleRa.Compete.Social.Models
{
	public class SocialProfileViewItem : ViewItem<ProfileDetails>
	{
		public string UserPhotoUrl { get; set; }
		public string NameText => SocialProfileUtil.GetName(Data);
		public string LocationText => SocialProfileUtil.GetLocation(Data?.Location);
		public string UserInitialsText => Data == null ? null : FormattedTextHelper.FormatNameInitials(Data);
	}
}
