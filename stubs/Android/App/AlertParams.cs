// Part of the Android stand-in (stands in for AlertController.AlertParams): what an alert builder
// collects, and the content it gives the alert: title (android:id/title), message
// (android:id/message), the custom view, and buttons button1 (positive), button2 (negative),
// button3 (neutral). A button tap calls its handler, then dismisses the alert.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    internal sealed class AlertParams
    {
        readonly Context context;
        readonly SortedDictionary<int, (string Text, Action<IDialogInterface, int> Handler)> buttons = new SortedDictionary<int, (string, Action<IDialogInterface, int>)>();

        public AlertParams(Context context, int themeResId)
        {
            this.context = context;
            ThemeResId = themeResId;
        }

        public int ThemeResId { get; }

        public string Title { get; set; }

        public string Message { get; set; }

        public View View { get; set; }

        public bool Cancelable { get; set; } = true;

        public string Text(int resId) => context.Resources.GetString(resId);

        public void Button(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons[(int)which] = (text, handler == null ? null : (Action<IDialogInterface, int>)((d, w) => handler(d, new DialogClickEventArgs(w))));
        }

        public void Button(DialogButtonType which, string text, IDialogInterfaceOnClickListener listener)
        {
            buttons[(int)which] = (text, listener == null ? null : (Action<IDialogInterface, int>)listener.OnClick);
        }

        /// <summary>Builds the alert's content into its window.</summary>
        public void Apply(AlertDialog dialog)
        {
            dialog.SetCancelable(Cancelable);
            // Stacks title, message, view and buttons in one vertical column, unlike the platform
            // alert layout, which keeps its buttons in a separate button bar.
            var root = new LinearLayout(context) { Orientation = Orientation.Vertical };
            if (!string.IsNullOrEmpty(Title))
                root.AddView(new TextView(context) { Id = Android.Resource.Id.Title, Text = Title });
            if (Message != null)
                root.AddView(new TextView(context) { Id = Android.Resource.Id.Message, Text = Message });
            // A view that already has a parent is detached first here, where Android's addView
            // throws IllegalStateException for a child that has a parent.
            if (View != null)
            {
                (View.Parent as ViewGroup)?.RemoveView(View);
                root.AddView(View);
            }
            var ids = new Dictionary<int, int> { [-1] = Android.Resource.Id.Button1, [-2] = Android.Resource.Id.Button2, [-3] = Android.Resource.Id.Button3 };
            foreach (var button in buttons)
            {
                var which = button.Key;
                var handler = button.Value.Handler;
                var view = new Button(context) { Id = ids[which], Text = button.Value.Text };
                view.ClickListener = () =>
                {
                    handler?.Invoke(dialog, which);
                    dialog.Dismiss();
                };
                root.AddView(view);
            }
            dialog.SetContentView(root);
        }
    }
}
