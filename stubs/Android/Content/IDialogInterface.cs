// Stands in for Android.Content.IDialogInterface (Mono.Android): a dialog as its listeners see it.
namespace Android.Content
{
    public interface IDialogInterface
    {
        void Cancel();

        void Dismiss();
    }
}
