using System;

namespace IO.Taltenix.Widget {
    /// <summary>
    /// EventArgs passed to the MultiSlider.StartTrackingTouch event.
    /// </summary>
    public class StartTrackingTouchEventArgs : EventArgs {
        /// <summary>
        /// The fields are readonly and set only in the constructor, so handlers always see the
        /// values captured when the touch began, even if the thumb moves later.
        /// </summary>
        private readonly int value;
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
        /// The value of the thumb that was pressed
        /// </summary>
        public int Value {
            get { return value; }
        }

        /// <summary>
        /// Constructor for the well-formed EventArgs object.
        /// </summary>
        /// <param name="slider">The MultiSlider that triggered this event.</param>
        /// <param name="thumb">The Thumb that was pressed and associated with this event.</param>
        /// <param name="value">The associated value of the thumb that was pressed.</param>
        public StartTrackingTouchEventArgs(MultiSlider slider, Thumb thumb, int value) {
            // Nothing is checked here; a null slider or thumb is stored as given and returned
            // unchanged by the properties.
            this.slider = slider;
            this.thumb = thumb;
            // The value is copied as an int, so it stays as it was at the moment the thumb was
            // pressed.
            this.value = value;
        }
    }
}
