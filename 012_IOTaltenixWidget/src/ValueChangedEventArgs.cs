using System;

namespace IO.Taltenix.Widget {
    /// <summary>
    /// EventArgs passed to the MultiSlider.ValueChanged event.
    /// </summary>
    public class ValueChangedEventArgs : EventArgs {
        /// <summary>
        /// All four fields are readonly and set only in the constructor, so the index and value
        /// describe the thumb as it stood when the change was raised.
        /// </summary>
        private readonly int value;
        private readonly int thumbIndex;
        private readonly Thumb thumb;
        private readonly MultiSlider slider;

        /// <summary>
        /// The MultiSlider that caused this event
        /// </summary>
        public MultiSlider Slider {
            get { return slider; }
        }

        /// <summary>
        /// The Thumb object associated with this event
        /// </summary>
        public Thumb Thumb {
            get { return thumb; }
        }

        /// <summary>
        /// The current value of the Thumb
        /// </summary>
        public int Value {
            get { return value; }
        }

        /// <summary>
        /// The index in the MultiSlider.Thumbs array of the Thumb that changed.
        /// </summary>
        public int ThumbIndex {
            get { return thumbIndex; }
        }

        /// <summary>
        /// Constructor for the well-formed EventArgs object.
        /// </summary>
        /// <param name="slider">The MultiSlider that triggered this event.</param>
        /// <param name="thumb">The Thumb associated with this event.</param>
        /// <param name="thumbIndex">The index inside of the MultiSlider.Thumbs array of the associated Thumb.</param>
        /// <param name="value">The updated value of the Thumb.</param>
        public ValueChangedEventArgs(MultiSlider slider, Thumb thumb, int thumbIndex, int value) {
            this.slider = slider;
            // The index is stored as given, with no range check against the slider's thumbs or
            // check that it matches the thumb passed in.
            this.thumbIndex = thumbIndex;
            this.thumb = thumb;
            // The int is copied, so a later move of the thumb does not change what this event
            // reports.
            this.value = value;
        }
    }
}
