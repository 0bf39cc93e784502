// Stands in for what the platform and AppCompat AlertDialog.Builder share (Mono.Android,
// Xamarin.AndroidX.AppCompat): collects an alert's parts; each Builder makes its own dialog type.
using System;
using Android.Content;
using Android.Views;

namespace Android.App
{
    public abstract class AlertDialogBuilder<TBuilder, TDialog> : Java.Lang.Object
        where TBuilder : AlertDialogBuilder<TBuilder, TDialog>
        where TDialog : AlertDialog
    {
        readonly Context context;
        readonly AlertParams p;

        protected AlertDialogBuilder(Context context, int themeResId)
        {
            this.context = context;
            p = new AlertParams(context, themeResId);
        }

        private protected abstract TDialog NewDialog(Context context, AlertParams alert);

        public TBuilder SetTitle(string title)
        {
            p.Title = title;
            return (TBuilder)this;
        }

        public TBuilder SetTitle(int titleId) => SetTitle(p.Text(titleId));

        public TBuilder SetMessage(string message)
        {
            p.Message = message;
            return (TBuilder)this;
        }

        public TBuilder SetMessage(int messageId) => SetMessage(p.Text(messageId));

        public TBuilder SetCancelable(bool cancelable)
        {
            p.Cancelable = cancelable;
            return (TBuilder)this;
        }

        public TBuilder SetView(View view)
        {
            p.View = view;
            return (TBuilder)this;
        }

        public TBuilder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
            p.Button(DialogButtonType.Positive, text, handler);
            return (TBuilder)this;
        }

        public TBuilder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(p.Text(textId), handler);

        public TBuilder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
            p.Button(DialogButtonType.Negative, text, handler);
            return (TBuilder)this;
        }

        public TBuilder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(p.Text(textId), handler);

        public TBuilder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
            p.Button(DialogButtonType.Neutral, text, handler);
            return (TBuilder)this;
        }

        private protected void SetButton(DialogButtonType type, string text, IDialogInterfaceOnClickListener listener) => p.Button(type, text, listener);

        /// <summary>
        /// Every dialog made here holds this builder's one AlertParams object, not a copy, and
        /// reads it in its own OnCreate, so builder calls after Create change what that dialog
        /// shows; Android instead applies the builder's params to the new dialog inside Create.
        /// </summary>
        public TDialog Create() => NewDialog(context, p);

        public TDialog Show()
        {
            var dialog = Create();
            dialog.Show();
            return dialog;
        }
    }
}
