// Stands in for Android.Text.FromHtmlOptions (Mono.Android): how Html.FromHtml separates blocks.
namespace Android.Text
{
    public enum FromHtmlOptions
    {
        ModeLegacy = 0,
        ModeCompact = 63,
    }
}
