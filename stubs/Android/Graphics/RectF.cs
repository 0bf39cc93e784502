// Stands in for Android.Graphics.RectF (Mono.Android): the peer of android/graphics/RectF.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    [Register("android/graphics/RectF", DoNotGenerateAcw = true)]
    public partial class RectF : Java.Lang.Object
    {
        /// <summary>Makes a new Java object of this class.</summary>
        public RectF()
        {
        }

        protected RectF(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
