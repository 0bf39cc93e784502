/*
 * Triple of display label, preformatted text and typed value, each settable only by subclasses.
 * The text is stored separately from Value, so the two need not agree.
 */
namespace CyleRa.Compete.Features.CoursePlay.Models.Stats
{
    public class StatsItemValue<T>
    {
        public string Label { get; protected set; }
        public string TextValue { get; protected set; }
        public T Value { get; protected set; }
        public StatsItemValue(string label, string textValue, T value)
        {
            Label = label;
            TextValue = textValue;
            Value = value;
        }
    }
}
