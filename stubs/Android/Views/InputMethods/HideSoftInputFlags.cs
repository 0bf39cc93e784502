// Stands in for Android.Views.InputMethods.HideSoftInputFlags (Mono.Android): how the keyboard is hidden.
namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0,
    }
}
