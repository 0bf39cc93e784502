/*
 * Section header row with an optional action. Supplying a callback sets Click, and a non-null
 * Click is what makes IsActionButtonActive true.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models.Stats
{
    public class StatsItemSectionHeader : StatsItemBase
    {
        public string ActionTitle { get; protected set; }
        public bool IsActionButtonActive => Click != null;
        public string TitleColorHex = "#000000";
        public string BGColorHex = "FFFFFF";
        public StatsItemSectionHeader(string title, string actionTitle = null, Action action = null, string titleColorHex = null, string bgColorHex = null) : base(title)
        {
            Click = action;
            ActionTitle = actionTitle;
            // Null arguments keep the field initializer values, so colours that are not passed
            // stay at their defaults. Non-null values, even empty strings, replace them.
            TitleColorHex =  titleColorHex ?? TitleColorHex;
            BGColorHex =  bgColorHex ?? BGColorHex;

        }
    }
}
