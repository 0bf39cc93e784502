/*
 * View item showing the game format title and the name of the selected GameFormat.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;
using CyleRa.Compete.Services.CoursePlay.Util;

using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupScoringTypeItem : ViewItem<GameFormat>
    {
        public string TitleText => TextResource.GameFormat;

        public string ValueText => Data.GetName();
    }
}
