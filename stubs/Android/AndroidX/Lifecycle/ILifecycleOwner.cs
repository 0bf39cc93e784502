// Stands in for AndroidX.Lifecycle.ILifecycleOwner (Xamarin.AndroidX.Lifecycle): something with a
// lifecycle (an activity, a fragment, a fragment's view).
namespace AndroidX.Lifecycle
{
    public interface ILifecycleOwner
    {
    }
}
