/*
 * Displays one tee choice: with no tee set it prompts to select tees, otherwise it shows the tee
 * name with its yardage. The yardage depends on RoundType and Gender, which the caller sets, so
 * these must be set before the texts are read.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

using CyleRa.Compete.Services.CoursePlay.Util;

using CyleRa.Mobile.Models.Enumerations;

using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupTeeMarkerItem : ViewItem<TeeMarker>
    {
        public string NameText { get; set; } = TextResource.SelectedTee;

        public RoundType RoundType { get; set; } = RoundType.Standard_18_Holes;

        public string ValueText => Data != null ? SelectionText : TextResource.SelectTees;

        public bool ShouldShowLinkedHandicapBadge;

        public string TeeNameText => Data?.Name ?? string.Empty;

        public string YardageValueText => GetYardageValueText();

        public string YardageTotalText => YardageValueText + " yds";

        /// <summary>
        /// Example: a tee named Blue with 6512 yards reads "Blue (6,512 yds)".
        /// </summary>
        public string SelectionText => TeeNameText + " (" + YardageTotalText + ")";

        public Gender Gender { get; set; }

        public void SetGender(Gender gender)
        {
            Gender = gender;
        }

        /// <summary>
        /// Front and back nine use that half's distance; any other round type, including the
        /// 18-hole default, uses the full distance.
        /// </summary>
        public string GetYardageValueText()
        {
            switch (RoundType)
            {
                case RoundType.Front_9:
                    // A null tee gives 0; N0 drops decimals and adds the current culture's group
                    // separators, so 6512 can show as 6,512.
                    var yardagesFront = Data?.GetFrontNineDistanceYards(Gender) ?? 0;
                    return yardagesFront.ToString("N0");

                case RoundType.Back_9:
                    var yardsBack = Data?.GetBackNineDistanceYards(Gender) ?? 0;
                    return yardsBack.ToString("N0");

                default:
                    var yards = Data?.GetTotalDistanceYards(Gender) ?? 0;
                    return yards.ToString("N0");
            }
        }
    }
}
