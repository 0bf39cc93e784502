/*
 * Holds the display state for one side-game challenge opt-in row: a label, an icon URI, a
 * preformatted amount string, and a toggle with its enabled flag and current state. It also holds
 * the callback to run when the toggle changes.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard
{
    public class ChallengeOptInViewItem : ViewItem
    {
        public string ChallengeAmount { get; set; }
        public string SideGameLabel { get; set; }
        public string SideGameIconUri { get; set; }
        public bool ToggleEnabled { get; set; }
        public bool ToggleState { get; set; }
        public System.Action<bool, System.Action> OnToggle { get; set; }

        /// <summary>
        /// The label comes before the amount here, unlike the property order. Both are strings, so
        /// swapped arguments still compile.
        /// </summary>
        public ChallengeOptInViewItem(
            string sideGameLabel,
            string challengeAmount,
            string sideGameIconUri,
            bool toggleState,
            System.Action<bool, System.Action> onToggle,
            bool enabled)
        {
            SideGameLabel = sideGameLabel;
            ChallengeAmount = challengeAmount;
            SideGameIconUri = sideGameIconUri;
            ToggleState = toggleState;
            OnToggle = onToggle;
            ToggleEnabled = enabled;
        }
    }
}
