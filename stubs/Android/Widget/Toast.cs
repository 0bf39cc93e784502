// Stands in for Android.Widget.Toast (Mono.Android): a short message over the screen; the stand-in
// keeps the messages shown (Instrumentation.Toasts).
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
    [Register("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        static readonly List<string> shown = new List<string>();

        Toast(string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        public string Text { get; }

        public ToastLength Duration { get; }

        /// <summary>The texts of the toasts shown, oldest first.</summary>
        internal static IReadOnlyList<string> Shown
        {
            get
            {
                lock (shown)
                    return shown.ToList();
            }
        }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text, duration);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.Resources.GetString(resId), duration);

        public void Show()
        {
            lock (shown)
                shown.Add(Text);
        }
    }
}
