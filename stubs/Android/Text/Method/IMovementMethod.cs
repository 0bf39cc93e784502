// Stands in for Android.Text.Method.IMovementMethod (Mono.Android): how a text view moves and
// follows links under touch.
namespace Android.Text.Method
{
    public interface IMovementMethod
    {
    }
}
