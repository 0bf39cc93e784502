// Stands in for Android.App.AlertDialog.Builder (Mono.Android): collects an alert's parts.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public partial class AlertDialog
    {
        [Register("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly AlertParams p;

            public Builder(Context context) : this(context, 0)
            {
            }

            public Builder(Context context, int themeResId)
            {
                this.context = context;
                p = new AlertParams(context, themeResId);
            }

            public Builder SetTitle(string title)
            {
                p.Title = title;
                return this;
            }

            public Builder SetTitle(int titleId) => SetTitle(p.Text(titleId));

            public Builder SetMessage(string message)
            {
                p.Message = message;
                return this;
            }

            public Builder SetMessage(int messageId) => SetMessage(p.Text(messageId));

            public Builder SetCancelable(bool cancelable)
            {
                p.Cancelable = cancelable;
                return this;
            }

            public Builder SetView(View view)
            {
                p.View = view;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                p.Button(DialogButtonType.Positive, text, handler);
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(p.Text(textId), handler);

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                p.Button(DialogButtonType.Negative, text, handler);
                return this;
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(p.Text(textId), handler);

            public AlertDialog Create() => new AlertDialog(context, p);

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}
