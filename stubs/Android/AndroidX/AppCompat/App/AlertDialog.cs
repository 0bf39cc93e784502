// Stands in for AndroidX.AppCompat.App.AlertDialog (Xamarin.AndroidX.AppCompat): the AppCompat
// alert; in the stand-in it is the platform alert with its own builder type.
using Android.Content;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/AlertDialog", DoNotGenerateAcw = true)]
    public partial class AlertDialog : Android.App.AlertDialog
    {
        internal AlertDialog(Context context, Android.App.AlertParams alert) : base(context, alert)
        {
        }
    }
}
