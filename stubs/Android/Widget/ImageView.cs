// Stands in for Android.Widget.ImageView (Mono.Android): the peer of android/widget/ImageView.
using System;
using Android.Runtime;

namespace Android.Widget
{
    [Register("android/widget/ImageView", DoNotGenerateAcw = true)]
    public partial class ImageView : Android.Views.View
    {
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
