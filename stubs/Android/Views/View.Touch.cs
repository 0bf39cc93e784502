// Stands in for Android.Views.View's touch event (Mono.Android): the Touch event with its MotionEvent.
// The stand-in's screen takes taps (PerformClick), not touches, so Touch never comes.
using System;

namespace Android.Views
{
    public partial class View
    {
        public event EventHandler<TouchEventArgs> Touch
        {
            add
            {
            }
            remove
            {
            }
        }

        public class TouchEventArgs : EventArgs
        {
            public MotionEvent Event { get; }

            public bool Handled { get; set; }
        }
    }
}
