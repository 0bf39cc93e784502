/*
 * Shows an HTML-formatted message in an AppCompat alert dialog with an optional title and a single
 * close button. NewInstance stores the texts and the link flag in Arguments, and OnCreate reads
 * them back. GetBuilder then inflates a TextView layout, fills it from HtmlUtil.CreateHtmlSpan and
 * gives it to the builder as the dialog's view.
 */
using System;

using Android.OS;
using Android.App;
using Android.Text.Method;
using Android.Widget;
using AndroidX.AppCompat.App;
using Android.Content;
using Cylera.Mobile.Services.Common.Droid.Util;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace CyleRa.Mobile.AppStyle.Droid
{
    public class HtmlDialogFragment : AppCompatDialogFragment
    {
        const string TITLE_KEY = "TITLE_KEY";
        const string MESSAGE_KEY = "MESSAGE_KEY";
        const string CLOSE_ACTION_KEY = "CLOSE_ACTION_KEY";
        const string IS_LINK_CLICKABLE_KEY = "IS_LINK_CLICKABLE_KEY";

        [Obsolete("Use close action text method")]
        public static HtmlDialogFragment NewInstance(string title, string message, bool isLinkClickable = true)
        {
            // Keeps older callers working by supplying the fixed English label "Close".
            return NewInstance(title, message, "Close", isLinkClickable);
        }
        
        public static HtmlDialogFragment NewInstance(string title, string message, string closeActionText, bool isLinkClickable = true)
        {
            var frag = new HtmlDialogFragment();
            var args = new Bundle();
            args.PutString(TITLE_KEY, title);
            args.PutString(MESSAGE_KEY, message);
            args.PutBoolean(IS_LINK_CLICKABLE_KEY, isLinkClickable);
			args.PutString(CLOSE_ACTION_KEY, closeActionText);
            frag.Arguments = args;
            return frag;
        }

        protected string Title { get; set; }
        protected string Message { get; set; }
        protected string CloseActionText { get; set; }
        protected bool IsLinkClickable { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Title = Arguments?.GetString(TITLE_KEY);
            Message = Arguments?.GetString(MESSAGE_KEY);
            CloseActionText = Arguments?.GetString(CLOSE_ACTION_KEY);
            // Without Arguments, links default to not clickable, while NewInstance defaults them
            // to clickable.
            IsLinkClickable = Arguments?.GetBoolean(IS_LINK_CLICKABLE_KEY) ?? false;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var builder = GetBuilder(Resource.Style.CyleRa3DialogTheme);
            return builder.Create();
        }

        protected virtual AlertDialog.Builder GetBuilder(int themeResId)
        {
            // The layout's root must itself be a TextView; any other root, or a missing Activity,
            // makes the cast yield null and GetBuilder returns null.
            var messageView = Activity?.LayoutInflater?.Inflate(Resource.Layout.fragment_html_dialog, null) as TextView;
            if (messageView == null) return null;

            messageView.TextFormatted = HtmlUtil.CreateHtmlSpan(Message);
            // LinkMovementMethod lets taps open links and also scrolls, while
            // ScrollingMovementMethod only scrolls, so long messages can be read either way.
            messageView.MovementMethod = IsLinkClickable ? LinkMovementMethod.Instance : new ScrollingMovementMethod();

            var builder = new AlertDialog.Builder(Activity, themeResId)?
                .SetCancelable(true)?
                .SetView(messageView);

            if (Title?.Length > 0) builder?.SetTitle(Title);
			// The title and button are added only for non-empty text, so a null or empty close
			// label leaves a dialog that can only be closed by cancelling it.
			if (CloseActionText?.Length > 0) builder?.SetPositiveButton(CloseActionText, (sender, e) => Dismiss());

            return builder;
        }
    }
}
