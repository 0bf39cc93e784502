// Stands in for Kotlin.Jvm.Internal.DefaultConstructorMarker (Xamarin.Kotlin.StdLib): the peer of kotlin/jvm/internal/DefaultConstructorMarker.
using System;
using Android.Runtime;

namespace Kotlin.Jvm.Internal
{
    [Register("kotlin/jvm/internal/DefaultConstructorMarker", DoNotGenerateAcw = true)]
    public sealed partial class DefaultConstructorMarker : Java.Lang.Object
    {
        internal DefaultConstructorMarker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
