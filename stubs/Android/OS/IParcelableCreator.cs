// Stands in for Android.OS.IParcelableCreator (Mono.Android): the peer interface of android/os/Parcelable$Creator.
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
    [Register("android/os/Parcelable$Creator", "", "Android.OS.IParcelableCreatorInvoker")]
    public partial interface IParcelableCreator : IJavaObject, IJavaPeerable
    {
    }
}
