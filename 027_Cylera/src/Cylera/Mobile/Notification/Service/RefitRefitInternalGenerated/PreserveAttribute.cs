namespace Cylera.Mobile.Notification.Service.RefitRefitInternalGenerated;

/// <summary>
/// Place this attribute on anything that you don't  want to be trimmed or removed by the Xamarin.iOS/Xamarin.Android linker
/// </summary>
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::System.AttributeUsage(
    global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | 
    global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | 
    global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
internal sealed class PreserveAttribute : global::System.Attribute
{
   // Summary:
   //     Flag to preserve all members in the attributed type
   public bool AllMembers;
   //
   // Summary:
   //     Flag to specify if the attribute should be conditionally applied based on the
   //     runtime type.
   public bool Conditional;
}
