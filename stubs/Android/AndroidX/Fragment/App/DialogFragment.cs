// Stands in for AndroidX.Fragment.App.DialogFragment (Xamarin.AndroidX.Fragment): a fragment shown
// as a dialog. Show adds it (no container); once created it makes its dialog (OnCreateDialog, with
// the fragment's view as content when it has one) and shows it on start. Cancelling the dialog
// calls OnCancel; dismissing it removes the fragment.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace AndroidX.Fragment.App
{
    [Register("androidx/fragment/app/DialogFragment", DoNotGenerateAcw = true)]
    public class DialogFragment : Fragment
    {
        bool cancelable = true;
        bool dismissed;

        public DialogFragment()
        {
        }

        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Dialog Dialog { get; private set; }

        public bool Cancelable
        {
            get => cancelable;
            set
            {
                cancelable = value;
                Dialog?.SetCancelable(value);
            }
        }

        /// <summary>
        /// The default here builds a plain Dialog on the activity with no theme, whereas AndroidX
        /// uses the fragment's theme.
        /// </summary>
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        public void Show(FragmentManager manager, string tag)
        {
            dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public void Dismiss() => DismissInternal();

        public void DismissAllowingStateLoss() => DismissInternal();

        public virtual void OnCancel(IDialogInterface dialog)
        {
        }

        public virtual void OnDismiss(IDialogInterface dialog)
        {
            DismissInternal();
        }

        void DismissInternal()
        {
            if (dismissed)
                return;
            dismissed = true;
            Dialog?.Dismiss();
            ParentFragmentManager?.Remove(this);
        }

        internal override void PerformCreateView()
        {
            base.PerformCreateView();
            // OnCreateDialog always gets a null bundle here, whereas AndroidX passes the
            // fragment's saved instance state.
            var dialog = OnCreateDialog(null);
            if (dialog == null)
                return;
            dialog.SetCancelable(cancelable);
            if (View != null)
                dialog.SetContentView(View);
            dialog.CancelEvent += (s, e) => OnCancel(dialog);
            dialog.DismissEvent += (s, e) => OnDismiss(dialog);
            Dialog = dialog;
        }

        internal override void PerformStart()
        {
            base.PerformStart();
            Dialog?.Show();
        }

        internal override void PerformDestroyView()
        {
            var dialog = Dialog;
            Dialog = null;
            if (dialog != null)
            {
                dismissed = true;
                dialog.Dismiss();
            }
            base.PerformDestroyView();
        }
    }
}
