// Stands in for Android.App.AlertDialog.Builder (Mono.Android): collects an alert's parts.
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public partial class AlertDialog
    {
        [Register("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
        public class Builder : AlertDialogBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : this(context, 0)
            {
            }

            public Builder(Context context, int themeResId) : base(context, themeResId)
            {
            }

            private protected override AlertDialog NewDialog(Context context, AlertParams alert) => new AlertDialog(context, alert);
        }
    }
}
