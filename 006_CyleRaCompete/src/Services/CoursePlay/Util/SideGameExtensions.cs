/*
 * Builds a side-game icon URL from a template, variant or side-game name.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using System.Text.RegularExpressions;

namespace CyleRa.Compete.Services.CoursePlay.Util
{
    public static class SideGameExtensions
    {
        public static string GetIconUrl(this SideGameTemplateBase sideGameTemplate) => GetIconUrl(sideGameTemplate?.Name);

        public static string GetIconUrl(this SideGameTemplateVariantBase sideGameTemplateVariant) => GetIconUrl(sideGameTemplateVariant?.DisplayName);

        public static string GetIconUrl(this CasualPlaySideGameBase sideGame) => GetIconUrl(sideGame?.SideGameTemplateName);

        public static string GetIconUrl(string sideGameName)
        {
            string iconBasename = (sideGameName ?? string.Empty)?.ToLower()?.Trim()?.Replace("-", string.Empty);

            iconBasename = Regex.Replace(iconBasename, @"[\s]+", "-");

            var fileName = $"{iconBasename}@2x.png";
            return $"http://assets.example/side-game-icons/{fileName}";
        }
    }
}
