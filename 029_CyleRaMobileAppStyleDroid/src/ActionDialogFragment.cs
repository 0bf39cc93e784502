/*
 * Shows an AppCompat alert dialog whose title, message, button labels, dialog code and modal flag
 * travel in the fragment's Arguments bundle. NewInstance fills that bundle through GetArguments,
 * OnCreate copies it back into properties, and OnCreateDialog builds the dialog from those
 * properties through GetBuilder. Button clicks and cancellation go to an IDialogActionListener
 * tagged with the dialog code, so one listener can tell several dialogs apart. Subclasses change
 * the message area by overriding SetMessage.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace CyleRa.Mobile.AppStyle.Droid
{
    public class ActionDialogFragment : AppCompatDialogFragment, IDialogInterfaceOnClickListener
    {
        /// <summary>
        /// Bundle keys shared by GetArguments and OnCreate; renaming a key on only one side loses
        /// that value.
        /// </summary>
        const string TITLE_KEY = "TITLE_KEY";
        const string MESSAGE_KEY = "MESSAGE_KEY";
        const string DIALOG_CODE_KEY = "DIALOG_CODE_KEY";
        const string POSITIVE_ACTION_TEXT_KEY = "POSITIVE_ACTION_TEXT_KEY";
        const string NEGATIVE_ACTION_TEXT_KEY = "NEGATIVE_ACTION_TEXT_KEY";
        const string IS_MODAL_KEY = "IS_MODAL_KEY";

        public static ActionDialogFragment NewInstance(string title, string message, int dialogCode,
            string positiveActionText, string negativeActionText = "", bool isModal = false,
            IDialogActionListener listener = null)
        {
            var frag = new ActionDialogFragment();
            // The listener is held only in this property, not in Arguments, so an instance the
            // system recreates from its bundle has no listener and its callbacks are skipped.
            frag.Listener = listener;
            frag.Arguments = GetArguments(title, message, dialogCode, positiveActionText, negativeActionText, isModal);
            return frag;
        }

        protected static Bundle GetArguments(string title, string message, int dialogCode,
            string positiveActionText, string negativeActionText, bool isModal)
        {
            var args = new Bundle();
            args.PutString(TITLE_KEY, title);
            args.PutString(MESSAGE_KEY, message);
            args.PutInt(DIALOG_CODE_KEY, dialogCode);
            args.PutString(POSITIVE_ACTION_TEXT_KEY, positiveActionText);
            args.PutString(NEGATIVE_ACTION_TEXT_KEY, negativeActionText);
            args.PutBoolean(IS_MODAL_KEY, isModal);
            return args;
        }

        protected string Title { get; set; }
        protected string Message { get; set; }
        protected int DialogCode { get; set; }
        protected string PositiveActionText { get; set; }
        protected string NegativeActionText { get; set; }
        protected bool IsModal { get; set; }

        protected IDialogActionListener Listener { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Title = Arguments?.GetString(TITLE_KEY);
            Message = Arguments?.GetString(MESSAGE_KEY);
            // With no Arguments the dialog code falls back to 0 and the modal flag to false.
            DialogCode = Arguments?.GetInt(DIALOG_CODE_KEY) ?? 0;
            PositiveActionText = Arguments?.GetString(POSITIVE_ACTION_TEXT_KEY);
            NegativeActionText = Arguments?.GetString(NEGATIVE_ACTION_TEXT_KEY);
            IsModal = Arguments?.GetBoolean(IS_MODAL_KEY) ?? false;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState) => GetBuilder(Resource.Style.CyleRa3DialogTheme).Create();

        protected virtual AlertDialog.Builder GetBuilder(int themeResId)
        {
            if (Activity == null) return null;

            var builder = new AlertDialog.Builder(Activity, themeResId);

            SetMessage(builder, Message);

            // A modal dialog sets Cancelable on the fragment itself, which stops back presses and
            // outside taps from cancelling it.
            if (IsModal)
                Cancelable = false;
            else
                builder.SetCancelable(true);

            if (!string.IsNullOrWhiteSpace(Title))
                builder.SetTitle(Title);

            if (!string.IsNullOrWhiteSpace(PositiveActionText))
                builder.SetPositiveButton(PositiveActionText, this);

            // The default negative text is empty, so a dialog gets a second button only when a
            // caller passes a label.
            if (!string.IsNullOrWhiteSpace(NegativeActionText))
                builder.SetNegativeButton(NegativeActionText, this);

            return builder; 
        }

        protected virtual void SetMessage(AlertDialog.Builder builder, string message)
        {
            builder.SetMessage(message);
        }

        public virtual void OnClick(IDialogInterface dialog, int which)
        {
            // The platform's raw which value is cast straight to DialogButtonType, so the enum
            // values have to match those numbers.
            var buttonType = (DialogButtonType)which;
            Listener?.OnDialogAction(DialogCode, buttonType);

            if (IsModal)
                Dismiss();
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            // Reports the cancel to the listener before the base handling runs.
            Listener?.OnDialogCancel(DialogCode);
            base.OnCancel(dialog);
        }
    }

    public interface IDialogActionListener
    {
        void OnDialogAction(int dialogCode, DialogButtonType buttonType);
        void OnDialogCancel(int dialogCode);
    }


}
