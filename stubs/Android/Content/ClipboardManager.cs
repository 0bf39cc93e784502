// Stands in for Android.Content.ClipboardManager (Mono.Android): the device's clipboard, holding the last clip.
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/ClipboardManager", DoNotGenerateAcw = true)]
    public class ClipboardManager : Java.Lang.Object
    {
        /// <summary>The device's clipboard.</summary>
        internal static ClipboardManager Device { get; } = new ClipboardManager();

        public ClipData PrimaryClip { get; set; }
    }
}
