using Android.Text;

namespace Cylera.Mobile.Services.Common.Droid.Util
{
    /// <summary>
    /// Turns HTML text into styled text for text views.
    /// </summary>
    public static class HtmlUtil
    {
        /// <summary>
        /// The styled text of <paramref name="html"/> (null is taken as empty); legacy mode by default,
        /// which ends each paragraph with a blank line.
        /// </summary>
        public static ISpanned CreateHtmlSpan(string html, FromHtmlOptions options = FromHtmlOptions.ModeLegacy)
        {
            return Html.FromHtml(html ?? string.Empty, options);
        }
    }
}
