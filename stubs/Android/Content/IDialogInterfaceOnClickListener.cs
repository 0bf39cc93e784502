// Stands in for Android.Content.IDialogInterfaceOnClickListener (Mono.Android): hears a dialog's button taps.
namespace Android.Content
{
    public interface IDialogInterfaceOnClickListener
    {
        void OnClick(IDialogInterface dialog, int which);
    }
}
