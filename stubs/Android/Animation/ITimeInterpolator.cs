// Stands in for Android.Animation.ITimeInterpolator (Mono.Android): an animation's pace.
namespace Android.Animation
{
    public interface ITimeInterpolator
    {
    }
}
