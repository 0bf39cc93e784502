using System;

namespace IO.Taltenix.Widget {
    /// <summary>
    /// One thumb of a MultiSlider, holding a value within the slider's range.
    /// </summary>
    public class Thumb {
        private readonly MultiSlider slider;

        internal Thumb(MultiSlider slider) {
            this.slider = slider;
            Value = slider.Min;
        }

        public int Value { get; private set; }

        /// <summary>
        /// Moves the thumb, clamped to the slider's range; the slider raises OnValueChanged when the
        /// value actually changes.
        /// </summary>
        public Thumb SetValue(int value) {
            var clamped = Math.Min(slider.Max, Math.Max(slider.Min, value));
            if (clamped != Value) {
                Value = clamped;
                slider.RaiseValueChanged(this);
            }
            return this;
        }
    }
}
