/*
 * Wraps one activity stream item for display in the feed, exposing its id, a short date label,
 * plain and HTML body text, a destination URL and a click callback. Equality and hashing go by
 * ActivityId, so two wrappers built from the same stream activity count as equal.
 */
using System;
using System.Collections.Generic;
using System.Net;
using CyleRa.ActivityFeed.Models;
using CyleRa.Mobile.Social.ViewModels.ActivityFeed.Models;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers
{
    public class ActivityFeedItem : FeedItem<ActivityStreamItem>
    {
        public string ActivityId
        {
            get { return this.SourceObject?.Id; }
        }

        public string DateText
        {
            // Formatted with the "MMM d" pattern: abbreviated month name, then the day with no
            // leading zero. A null source item gives null.
            get { return this.SourceObject?.Time.ToString("MMM d"); }
        }

        public string TitleText { get; set; }
        public string BodyText { get; set; }
        public string BodyTextHtml
        {
            get
            {
                // Encodes the whole body first, then swaps each hyperlink's encoded text for an
                // anchor. Encoding the link text the same way lets it match the encoded body, e.g.
                // link text "A & B" is searched for as "A &amp; B". Every occurrence is replaced.
                string foundString = WebUtility.HtmlEncode(this.BodyText);
                // Null attributes count as an empty list, which returns just the encoded body with
                // no links.
                IList<TextAttribute> textAttributes = this.BodyTextAttributes ?? new List<TextAttribute>();
                foreach (TextAttribute attribute in textAttributes)
                {
                    // Attributes that are not hyperlinks are skipped.
                    if (attribute is HyperlinkTextAttribute)
                    {
                        HyperlinkTextAttribute hyperlink = (HyperlinkTextAttribute)attribute;
                        string encodedText = WebUtility.HtmlEncode(hyperlink.Text);
                        string replaceString = $"<a href=\"{WebUtility.HtmlEncode(hyperlink.DestinationUrl)}\">{encodedText}</a>";
                        foundString = foundString.Replace(encodedText, replaceString);
                    }
                }

                return foundString;
            }
        }
        public IList<TextAttribute> BodyTextAttributes { get; set; }

        public string DestinationUrl { get; set; }

        public Action OnClick { get; set; }

        public ActivityFeedItem()
        { }

        public ActivityFeedItem(ActivityStreamItem streamItem)
            : base(streamItem)
        { }

        /// <summary>
        /// Equality uses ActivityId alone. A null argument or a non-ActivityFeedItem is never
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            ActivityFeedItem toCompare = obj as ActivityFeedItem;
            if (toCompare == null)
            {
                return false;
            }
            return object.Equals(this.ActivityId, toCompare.ActivityId);
        }

        public override int GetHashCode()
        {
            // Without an id, it falls back to the base object hash.
            if (string.IsNullOrEmpty(this.ActivityId))
            {
                return base.GetHashCode();
            }
            return this.ActivityId.GetHashCode();
        }
    }
}
