/*
 * Holds a golfer's raw and playing handicap and their gender. It also carries a callback that
 * receives a single float handicap value.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Mobile.Models.Enumerations;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard
{
    public class HandicapViewItem : ViewItem
    {
        public float RawHandicap { get; set; }
        public float PlayingHandicap { get; set; }

        public System.Action<float> SetHandicapAction { get; set; }
        /// <summary>
        /// This Gender is the Mobile enumeration type, distinct from the Graph customer Gender used
        /// in EditGolferItem.
        /// </summary>
        public Gender Gender { get; set; }

        public HandicapViewItem(float rawHandicap, float playingHandicap, System.Action<float> setHandicapAction, Gender gender)
        {
            RawHandicap = rawHandicap;
            PlayingHandicap = playingHandicap;
            SetHandicapAction = setHandicapAction;
            Gender = gender;
        }
    }
}
