/*
 * Extension method that maps a GameType value to its display title from TextResource. Competition,
 * GroupPlay and Solo each get their own text, and any other value yields an empty string.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.CoursePlay.Models
{
    public static class GameTypeUtil
    {
        public static string GetName(this GameType gameType) =>
            gameType switch
            {
                GameType.Competition => TextResource.LandingCompetitionItemTitle,
                GameType.GroupPlay => TextResource.LandingGroupItemTitle,
                GameType.Solo => TextResource.LandingSoloItemTitle,
                _ => string.Empty,
            };
    }
}
