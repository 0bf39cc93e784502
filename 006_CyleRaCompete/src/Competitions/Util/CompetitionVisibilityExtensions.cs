using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Competitions.Util
{
    public static class CompetitionVisibilityExtensions
    {
        /// <summary>
        /// "Public" for the visibilities anyone can find or open by link, "Private" for the others.
        /// </summary>
        public static string GetShortName(this CompetitionVisibility visibility)
        {
            switch (visibility)
            {
                case CompetitionVisibility.Public:
                case CompetitionVisibility.PublicByDirectLink:
                case CompetitionVisibility.Virtual:
                    return TextResource.Public;
                default:
                    return TextResource.Private;
            }
        }

        /// <summary>
        /// The short name followed by "Competition", e.g. "Private Competition".
        /// </summary>
        public static string GetLongName(this CompetitionVisibility visibility)
        {
            return $"{visibility.GetShortName()} Competition";
        }
    }
}
