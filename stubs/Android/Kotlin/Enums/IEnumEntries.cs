// Stands in for Kotlin.Enums.IEnumEntries (Xamarin.Kotlin.StdLib): the peer interface of kotlin.enums.EnumEntries.
using Android.Runtime;
using Java.Interop;

namespace Kotlin.Enums
{
    [Register("kotlin/enums/EnumEntries", "", "Kotlin.Enums.IEnumEntriesInvoker")]
    public partial interface IEnumEntries : IJavaObject, IJavaPeerable
    {
    }
}
