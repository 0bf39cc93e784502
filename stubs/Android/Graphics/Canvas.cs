// Stands in for Android.Graphics.Canvas (Mono.Android): the peer of android/graphics/Canvas.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    [Register("android/graphics/Canvas", DoNotGenerateAcw = true)]
    public partial class Canvas : Java.Lang.Object
    {
        /// <summary>Makes a new Java object of this class.</summary>
        public Canvas()
        {
        }

        protected Canvas(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
