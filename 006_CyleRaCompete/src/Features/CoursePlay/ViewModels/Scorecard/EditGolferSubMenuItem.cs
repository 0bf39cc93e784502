/*
 * A row that shows a label and its current value.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard
{
    public class EditGolferSubMenuItem : ViewItem
    {
        public string Label { get; set; }
        public string CurrentValue { get; set; }

        public EditGolferSubMenuItem(bool editable, string label, string currentValue, System.Action onClick)
        {
            // Sets the base ViewItem's Clickable and Click, so a non-editable row still shows its
            // value but is marked not clickable.
            Clickable = editable;
            Label = label;
            CurrentValue = currentValue;
            Click = onClick;
        }
    }
}
