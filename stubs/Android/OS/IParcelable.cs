// Stands in for Android.OS.IParcelable (Mono.Android): the peer interface of android/os/Parcelable.
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
    [Register("android/os/Parcelable", "", "Android.OS.IParcelableInvoker")]
    public partial interface IParcelable : IJavaObject, IJavaPeerable
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }
}
