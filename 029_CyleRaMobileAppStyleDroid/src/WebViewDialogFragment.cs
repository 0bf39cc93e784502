using System.Text;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Webkit;
using AndroidX.AppCompat.App;

namespace CyleRa.Mobile.AppStyle.Droid
{
    
    /// <summary>
    /// A simple web view implementation of a dialog fragment. 
    /// </summary>
    public class WebViewDialogFragment : ActionDialogFragment
    {
        /// <summary>
        /// Hides the base factory so the subclass type is created with the same arguments.
        /// </summary>
        public static new WebViewDialogFragment NewInstance(string title, string message, int dialogCode,
            string positiveActionText, string negativeActionText = "", bool isModal = false,
            IDialogActionListener listener = null)
        {
            var frag = new WebViewDialogFragment();
            frag.Listener = listener;
            frag.Arguments = GetArguments(title, message, dialogCode, positiveActionText, negativeActionText, isModal);
            return frag;
        }

        protected override void SetMessage(AlertDialog.Builder builder, string message)
        {
            // Custom implementation of the set message method to display a styled web view.
            var webView = new WebView(Activity);
            builder.SetView(webView);

            var settings = webView.Settings;
            settings.CacheMode = CacheModes.NoCache;
            settings.LoadWithOverviewMode = true;
            settings.UseWideViewPort = false;
            // The message is encoded as UTF-8
            // HTML; a null message throws here.
            var encoded = Base64.EncodeToString(Encoding.UTF8.GetBytes(message), Base64Flags.NoPadding);
            webView.LoadData(encoded, "text/html; charset=utf-8", "base64");
        }
    }
}
