using System;

namespace IO.Taltenix.Widget {
    /// <summary>
    /// EventArgs passed to the MultiSlider.StopTrackingTouch event.
    /// </summary>
    public class StopTrackingTouchEventArgs : EventArgs {
        /// <summary>
        /// These readonly fields fix the slider, thumb and value at the moment tracking stopped, so
        /// handlers see final values that later drags do not change.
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
        public StopTrackingTouchEventArgs(MultiSlider slider, Thumb thumb, int value) {
            // No argument is validated; a null slider or thumb passes straight through to the
            // properties.
            this.slider = slider;
            this.thumb = thumb;
            // The int is copied, so it stays fixed even if the thumb changes after the event.
            this.value = value;
        }
    }
}
