/*
 * Setup row for the game format, combining the format name with the handicap percentage into one
 * label.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Util;

using GraphCompetition = CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupCompFormatItem : ViewItem<GraphCompetition.GameFormat>
    {
        public string TitleText => TextResource.SetupCompetitionFormatItemTitle;

        public int HandicapValue { get; set; }

        /// <summary>
        /// A positive HandicapValue gives a net label: 100 as "Net " plus the name, 80 as "80% Net
        /// " plus the name. Zero or negative gives "Gross " plus the name, with an s added only for
        /// Stroke.
        /// </summary>
        public string CompetitionFormatText
        {
            get
            {
                if (HandicapValue > 0)
                {
                    if (HandicapValue == 100)
                    {
                        return "Net " + Data.GetName();
                    }

                    return $"{HandicapValue}% Net {Data.GetName()}";
                }

                string text = "Gross " + Data.GetName();

                if (Data == GraphCompetition.GameFormat.Stroke)
                {
                    text += "s";
                }

                return text;
            }
        }
    }
}
