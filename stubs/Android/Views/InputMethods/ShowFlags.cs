// Stands in for Android.Views.InputMethods.ShowFlags (Mono.Android): how the keyboard is asked for.
namespace Android.Views.InputMethods
{
    public enum ShowFlags
    {
        Implicit = 1,
    }
}
