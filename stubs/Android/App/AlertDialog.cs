// Stands in for Android.App.AlertDialog (Mono.Android): a dialog with a title, a message or view,
// and up to three buttons (see AlertParams for its content).
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Android.App
{
    [Register("android/app/AlertDialog", DoNotGenerateAcw = true)]
    public partial class AlertDialog : Dialog
    {
        readonly AlertParams alert;

        internal AlertDialog(Context context, AlertParams alert) : base(context, alert.ThemeResId)
        {
            this.alert = alert;
        }

        internal AlertParams Params => alert;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            alert.Apply(this);
        }

        /// <summary>The button of a DialogButtonType value; null until the dialog is made or when it has no such button.</summary>
        public Button GetButton(int whichButton)
        {
            var id = whichButton == (int)DialogButtonType.Positive ? Android.Resource.Id.Button1
                : whichButton == (int)DialogButtonType.Negative ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3;
            return FindViewById(id) as Button;
        }

        public void SetMessage(string message)
        {
            alert.Message = message;
            if (FindViewById(Android.Resource.Id.Message) is TextView view)
                view.Text = message;
        }
    }
}
