/*
 * Extension methods that give one way to read initials, full name and short name from a
 * social-interaction entry. Each one delegates to the matching helper for a wrapped customer
 * profile or off-platform guest contact.
 */
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;

namespace CyleRa.Compete.Features.Social.Util
{
    public static class RecentSocialInteractionProfileEntryBaseUtil
    {
        public static string GuestIdentifierText => "(Guest)";

        /// <summary>
        /// Any other entry kind falls through the switch and yields an empty string, and so does
        /// null. The two methods below behave the same way.
        /// </summary>
        public static string GetInitials(this RecentSocialInteractionProfileEntryBase entry)
        {
            switch (entry)
            {
                case RecentSocialInteractionCustomerProfileEntry x: return x.CustomerProfile.GetInitials();
                case RecentSocialInteractionOffPlatformContactProfileEntry x: return x.OffPlatformContact.GetInitials();
            }
            return string.Empty;
        }

        public static string GetName(this RecentSocialInteractionProfileEntryBase entry)
        {
            switch (entry)
            {
                case RecentSocialInteractionCustomerProfileEntry x: return x.CustomerProfile.GetName();
                case RecentSocialInteractionOffPlatformContactProfileEntry x: return x.OffPlatformContact.GetName();
            }
            return string.Empty;
        }

        public static string GetShortName(this RecentSocialInteractionProfileEntryBase entry)
        {
            switch (entry)
            {
                case RecentSocialInteractionCustomerProfileEntry x: return x.CustomerProfile.GetShortName();
                case RecentSocialInteractionOffPlatformContactProfileEntry x: return x.OffPlatformContact.GetShortName();
            }
            return string.Empty;
        }
    }
}
