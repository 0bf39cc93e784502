/*
 * Defines the row models for a competition setup list. Each class derives from ViewItem and holds
 * label text, current values and Action callbacks. Several expose read-only properties that turn
 * the stored value into display text, with fixed fallbacks when nothing is set. The rows that
 * implement UpdateDataItem each carry an UpdateData callback. CompetitionItemBase is an empty base
 * for the button, header and type rows.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Competitions.Util;

using GraphCompetition = CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using GraphCourse = CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Compete.Features.Competitions.Models
{
    /// <summary>
    /// Adds no members; the button, header and type rows below derive from it.
    /// </summary>
    public class CompetitionItemBase : ViewItem
    {
    }

    public class SpaceItem : ViewItem
    {
    }

    public class CompetitionTitleItem : ViewItem, UpdateDataItem
    {
        public string TitleLabel { get; set; }

        public string Title { get; set; }

        public System.Action UpdateData { get; set; }
    }
    
    public class CompetitionDateItem : ViewItem
    {
        public bool Start { get; set; }

        public string TitleLabel { get; set; }

        public System.DateTime Date { get; set; }

        /// <summary>
        /// These formats use the current culture: abbreviated month, day without a leading zero,
        /// four-digit year, and 12-hour time with AM/PM. The combined label puts two spaces before
        /// the time.
        /// </summary>
        public string DateTimeLabel => Date.ToString("MMM d, yyyy  h:mm tt");

        public string DateLabel => Date.ToString("MMM d, yyyy");

        public string TimeLabel => Date.ToString("h:mm tt");

        /// <summary>
        /// The bool-taking action and the separate parameterless date and time actions are
        /// independent callbacks; nothing here calls them.
        /// </summary>
        public System.Action<bool> SelectDateTime { get; set; }

        public System.Action SelectDateAction { get; set; }

        public System.Action SelectTimeAction { get; set; }

        /// <summary>
        /// Optional lower bound; null leaves it unset.
        /// </summary>
        public System.DateTime? MinDate { get; set; }
    }

    public class CompetitionGolfersCountItem : ViewItem, UpdateDataItem
    {
        public string TitleLabel { get; set; }

        public int GolfersCount { get; set; }

        /// <summary>
        /// Returns null rather than "0" when the count is zero or negative, e.g. 0 gives null and
        /// 12 gives "12".
        /// </summary>
        public string GolfersCountText => GolfersCount > 0
            ? $"{GolfersCount}"
            : null;

        public int MinGolfersCount { get; set; }

        public System.Action UpdateData { get; set; }
    }

    public class CompetitionSelectMarkerItem : ViewItem<GraphCourse.TeeMarker>
    {
        public string TitleLabel { get; set; }

        /// <summary>
        /// Falls back to "Select Marker" until a tee marker is assigned to Data.
        /// </summary>
        public string DetailLabel => Data != null
            ? Data.Name
            : "Select Marker";
    }

    public class CompetitionRoundTypeItem : ViewItem
    {
        public string TitleLabel { get; set; }

        public string SelectedRoundType { get; set; }

        public long? RoundTypeId { get; set; }

        /// <summary>
        /// A null selection gives "Select". A positive HandicapValue gives a net label: 100 as "Net
        /// Stroke", 80 as "80% Net Stroke". Zero or negative gives a gross label, where a round
        /// type equal to the name Stroke gets a trailing s, as in "Gross Strokes".
        /// </summary>
        public string FormatLabel()
        {
            if (SelectedRoundType == null)
            {
                return "Select";
            }

            if (HandicapValue > 0)
            {
                if (HandicapValue == 100)
                {
                    return "Net " + SelectedRoundType;
                }
                return $"{HandicapValue}% Net {SelectedRoundType}";
            }

            string text = "Gross " + SelectedRoundType;

            // nameof yields the literal "Stroke", and string.Equals compares ordinally and
            // case-sensitively, so "stroke" gets no s.
            if (SelectedRoundType.Equals(nameof(GraphCompetition.GameFormat.Stroke)))
            {
                text += "s";
            }

            return text;
        }

        /// <summary>
        /// Read by FormatLabel, where any positive value means net and only exactly 100 drops the
        /// percent prefix.
        /// </summary>
        public int HandicapValue { get; set; }
    }

    public class CompetitionHandicapItem : ViewItem
    {
        public string TitleLabel { get; set; }

        public bool HandicapEnable { get; set; }

        public int HandicapValue { get; set; }

        /// <summary>
        /// The enabled state and the numeric value are reported through separate callbacks, one
        /// taking a bool and one taking an int.
        /// </summary>
        public System.Action<bool> ModifiedHandicapAction { get; set; }
        
        public System.Action<int> ModifiedHandicapValueAction { get; set; }
    }

    public class CompetitionToggleItem : ViewItem
    {
        public string TitleLabel { get; set; }

        public string DescriptionLabel { get; set; }

        public bool Active { get; set; }

        public System.Action<bool> ModifiedAction { get; set; }
    }

    public class CompetitionEntryFeeItem : ViewItem, UpdateDataItem
    {
        /// <summary>
        /// Defaults to a dollar sign when no other symbol is assigned.
        /// </summary>
        public string CurrencySymbol { get; set; } = "$";

        public string TitleLabel { get; set; }

        public bool EntryFeeEnable { get; set; }

        public double EntryFee { get; set; }

        public System.Action<bool> ModifiedEntryFeeAction { get; set; }

        public System.Action UpdateData { get; set; }
    }

    public class CompetitionPayoutItem : ViewItem
    {
        public string TitleLabel { get; set; }

        public string SelectedPayout { get; set; }

        /// <summary>
        /// Shows "Set payout" while SelectedPayout is null.
        /// </summary>
        public string PayoutLabel => SelectedPayout ?? "Set payout";

        public int? PayoutId { get; set; }
    }

    public class CompetitionNotesItem : ViewItem, UpdateDataItem
    {
        public string TitleLabel { get; set; }

        public string Notes { get; set; }

        public System.Action UpdateData { get; set; }
    }

    public class CompetitionSelectDateTimeItem : ViewItem
    {
        public bool Start { get; set; }

        public System.DateTime DateTime { get; set; }

        public System.DateTime? Min { get; set; }

        /// <summary>
        /// Only this class or derived classes can set the upper bound; other code can only read it.
        /// </summary>
        public System.DateTime? Max { get; protected set; }

        /// <summary>
        /// Invoked with the newly chosen value, while RemoveCell takes no arguments.
        /// </summary>
        public System.Action<System.DateTime> DateTimeChangedAction { get; set; }

        public System.Action RemoveCell { get; set; }
    }

    public class CreateCompetitionButton : CompetitionItemBase
    {
        public string Text { get; set; }

        public System.Action ButtonAction { get; set; }
    }

    public class CreateCompetitionHeaderItem : CompetitionItemBase
    {
        public string Title { get; set; }

        public string Subtitle { get; set; }

        public string Description { get; set; }

        public string BackgroundImageUrl { get; set; }

        public System.Action BackAction { get; set; }
    }

    public class CreateCompetitionHeaderListItem : CompetitionItemBase
    {
        public string Title { get; set; }
    }

    public class CreateCompetitionTypeItem : CompetitionItemBase
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public bool Selected { get; set; }

        public GraphCompetition.CompetitionVisibility Visibility { get; set; }

        /// <summary>
        /// Computed on each read through the GetLongName extension on the visibility enum.
        /// </summary>
        public string VisibilityText => Visibility.GetLongName();

        public System.Action SelectTypeAction { get; set; }

        public bool ShowLanreDorSection { get; set; }

        public bool HasLanreDorSubscription { get; set; }

        public string LanredorText { get; set; }
    }
}
