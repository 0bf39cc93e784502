/*
 * Text attributes mark a span of text by its content. The hyperlink kind adds the URL that span
 * links to.
 */
namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.Models
{
    public abstract class TextAttribute
    {
        public string Text { get; set; }

        protected TextAttribute() { }
    }

    public class HyperlinkTextAttribute : TextAttribute
    {
        public string DestinationUrl { get; set; }

        public HyperlinkTextAttribute() { }
    }
}
