// Stands in for Google.Android.Material.BottomSheet.BottomSheetDialogFragment (Xamarin.Google.Android.Material): a dialog fragment shown as a sheet.
using Android.Runtime;
using AndroidX.AppCompat.App;

namespace Google.Android.Material.BottomSheet
{
    [Register("com/google/android/material/bottomsheet/BottomSheetDialogFragment", DoNotGenerateAcw = true)]
    public class BottomSheetDialogFragment : AppCompatDialogFragment
    {
    }
}
