// Stands in for AndroidX.AppCompat.App.AlertDialog.Builder (Xamarin.AndroidX.AppCompat): collects
// an alert's parts.
using Android.App;
using Android.Content;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
    public partial class AlertDialog
    {
        [Register("androidx/appcompat/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public new class Builder : AlertDialogBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : this(context, 0)
            {
            }

            public Builder(Context context, int themeResId) : base(context, themeResId)
            {
            }

            private protected override AlertDialog NewDialog(Context context, AlertParams alert) => new AlertDialog(context, alert);

            public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener)
            {
                SetButton(DialogButtonType.Positive, text, listener);
                return this;
            }

            public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener)
            {
                SetButton(DialogButtonType.Negative, text, listener);
                return this;
            }
        }
    }
}
