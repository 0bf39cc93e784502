using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace IO.Taltenix.Widget {
    /// <summary>
    /// A slider with one or more thumbs over the range Min..Max (0..100 until set). A thumb that
    /// moves raises OnValueChanged.
    /// </summary>
    [Register("io/taltenix/widget/MultiSlider", DoNotGenerateAcw = true)]
    public class MultiSlider : View {
        private readonly List<Thumb> thumbs = new List<Thumb>();

        public MultiSlider(Context context) : this(context, null) {
        }

        public MultiSlider(Context context, IAttributeSet attrs) : base(context, attrs) {
            thumbs.Add(new Thumb(this));
        }

        /// <summary>
        /// Raised whenever a thumb's value changes, from the user or from Thumb.SetValue.
        /// </summary>
        public event EventHandler<ValueChangedEventArgs> OnValueChanged;

        public int Min { get; private set; }

        public int Max { get; private set; } = 100;

        /// <summary>
        /// Sets the lower bound; thumbs below it move up to it.
        /// </summary>
        public void SetMin(int min) {
            Min = min;
            Max = Math.Max(Max, min);
            foreach (var thumb in thumbs) {
                thumb.SetValue(thumb.Value);
            }
        }

        /// <summary>
        /// Sets the upper bound; thumbs above it move down to it.
        /// </summary>
        public void SetMax(int max) {
            Max = max;
            Min = Math.Min(Min, max);
            foreach (var thumb in thumbs) {
                thumb.SetValue(thumb.Value);
            }
        }

        public Thumb GetThumb(int index) {
            return thumbs[index];
        }

        internal void RaiseValueChanged(Thumb thumb) {
            OnValueChanged?.Invoke(this, new ValueChangedEventArgs(this, thumb, thumbs.IndexOf(thumb), thumb.Value));
        }

        public override string ToString() {
            return base.ToString() + " " + Min + ".." + Max + " [" + string.Join(", ", thumbs.ConvertAll(t => t.Value.ToString())) + "]";
        }
    }
}
