using CyleRa.Mobile.Util.UriQuery;

namespace CyleRa.Mobile.Util.UriQuery.Model
{
    /// <summary>
    /// Encapsulates the logic for the In App Promo link
    /// </summary>
    public class PromoQuery:UriQuery
    {

        /// <summary>
        /// Title to display in the title bar
        /// </summary>
        public string PageTitle { get; protected set; }
        /// <summary>
        /// URL that will either explain what the promo code is or display content that will explain the promo code
        /// </summary>
        public string ContentUrl { get; protected set; }
        /// <summary>
        /// Action we will be taking when the user clicks the button
        /// </summary>
        public string PrimaryActionTitle { get; protected set; }
        /// <summary>
        /// Url to navigate to when the user clicks the button
        /// </summary>
        public string PrimaryActionUrl { get; protected set; }

        /// <summary>
        /// Every field goes through Trim, so whitespace-only input counts as unset. PageTitle then
        /// falls back to PAGE_TITLE, PrimaryActionTitle to PRIMARY_ACTION_TITLE, and the two URLs
        /// become null rather than empty.
        /// </summary>
        protected PromoQuery(string source, string pageTitle, string contentUrl, string primaryActionTitle, string primaryActionUrl) : base(source)
        {
            PageTitle = Trim(pageTitle, PromoQueryDefaults.PAGE_TITLE);
            ContentUrl = Trim(contentUrl, null);
            PrimaryActionTitle = Trim(primaryActionTitle, PromoQueryDefaults.PRIMARY_ACTION_TITLE); ;
            PrimaryActionUrl = Trim(primaryActionUrl, null);
        }

        /// <summary>
        /// Value equality over the source URI and all four trimmed fields. Ordinal string
        /// comparison is used, so titles differing only in case are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            // The exact runtime type must match, so a subclass instance never equals a PromoQuery
            // with the same fields.
            if (obj == null || !GetType().Equals(obj.GetType()))
                return false;

            PromoQuery dto = obj as PromoQuery;
            if (!string.Equals(this.SourceUri, dto.SourceUri) ||
              !string.Equals(this.PageTitle, dto.PageTitle) ||
              !string.Equals(this.ContentUrl, dto.ContentUrl) ||
              !string.Equals(this.PrimaryActionTitle, dto.PrimaryActionTitle) ||
              !string.Equals(this.PrimaryActionUrl, dto.PrimaryActionUrl)
              )
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// This matches Equals over the same five fields. Null maps to the empty-string hash, so
        /// null and "" hash alike while Equals still separates them.
        /// </summary>
        public override int GetHashCode()
        {
            int code = (this.SourceUri ?? string.Empty).GetHashCode();
            // This is a 31-multiplier rolling hash, and int overflow wraps silently because the
            // project is unchecked by default.
            code = 31 * code + (this.PageTitle ?? string.Empty).GetHashCode();
            code = 31 * code + (this.ContentUrl ?? string.Empty).GetHashCode();
            code = 31 * code + (this.PrimaryActionTitle ?? string.Empty).GetHashCode();
            code = 31 * code + (this.PrimaryActionUrl ?? string.Empty).GetHashCode();
            return code;
        }

        /// <summary>
        /// Helper class to construct a PromoQuery for CyleRa
        /// <example>
        /// <code>
        /// PromoQuery query = new PromoQuery.Builder(uri).Build();
        /// // navigate to the query results
        ///
        /// // the uri to load content
        /// var uriContent = query.ContentUrl;
        /// </code>
        /// </example>
        /// </summary>
        public class Builder : UriQuery.GenericBuilder<PromoQuery>
        {
            /// <summary>
            /// These hold the raw unescaped values. Trimming and defaulting happen only in the
            /// PromoQuery constructor.
            /// </summary>
            protected string mPageTitle;
            protected string mContentUrl;
            protected string mPrimaryActionTitle;
            protected string mPrimaryActionUrl;

            /// <summary>
            /// The base constructor calls Reset, so every field starts from Initialize.
            /// </summary>
            public Builder() : base() { }

            public Builder(string sourceUri) : base(sourceUri) { }

            public override PromoQuery Build()
            {
                return new PromoQuery(mSourceUri, mPageTitle, mContentUrl, mPrimaryActionTitle, mPrimaryActionUrl);
            }

            /// <summary>
            /// Reads the <code>title</code> query parameter if set. Used as the header
            ///  to the Promo page.
            /// <para>Optional: Defaults to 'Promotion'.</para>
            /// <para>For example</para>
            /// <para>../promo?title=Promo</para>
            /// </summary>
            public PromoQuery.Builder SetPageTitle(string pageTitle)
            {
                // UnescapeDataString turns null into "" and '+' into a space before
                // percent-decoding. An absent title therefore ends up as "", which the constructor
                // turns into the default title.
                mPageTitle = UnescapeDataString(pageTitle);
                return this;
            }

            /// <summary>
            /// Reads the <code>links[?Rel=ContentUrl]</code> query parameter if set. Used to render the html content in the webview.   
            /// For example
            /// ../promo?links=%5B%7B%22rel%22%3A%22ContentUrl%22%2C%22href%22%3A%22html%2Fpromo.html%23msinapp%22%2C%22title%22%3A+null%7D%5D           
            /// </summary>
            public PromoQuery.Builder SetContentUrl(string contentUrl)
            {
                // A null or blank link unescapes to "" and is stored by the constructor as null,
                // not "".
                mContentUrl = UnescapeDataString(contentUrl);
                return this;
            }

            /// <summary>
            /// Reads the <code>links[?Rel=PrimaryActionTitle]</code> query parameter if set. Used as the button text displayed to the bottom of the screen.
            /// <para>Optional: Defaults to null.</para>
            /// <para>For example</para>
            /// <para>../promo?links=%5B%7B%22rel%22%3A%22PrimaryActionTitle%22%2C%22href%22%3Anull%2C%22title%22%3A%22ViewTeeTimes%22%7D%5D</para>
            /// </summary>
            public PromoQuery.Builder SetPrimaryActionTitle(string primaryActionTitle)
            {

                // The default is null, so the page can hide the button when no title is given.
                mPrimaryActionTitle = UnescapeDataString(primaryActionTitle);
                return this;
            }

            /// <summary>
            /// Reads the <code>links[?Rel=PrimaryActionUrl]</code> query parameter if set. Url to navigate to when the user clicks the primary button.
            /// For example
            /// ../promo?links=%5B%7B%22rel%22%3A%22PrimaryActionUrl%22%2C%22href%22%3A%22http%3A%2F%2Fwww.msn.com%22%2C%22title%22%3Anull%7D%5D
            /// </summary>
            public Builder SetPrimaryActionUrl(string primaryActionUrl)
            {

                // A literal '+' in the URL must arrive as %2B. A bare '+' is decoded to a space
                // here.
                mPrimaryActionUrl = UnescapeDataString(primaryActionUrl);
                return this;
            }

        }

    }

    /// <summary>
    /// Contains default values for a PromoQuery
    /// <para>Used by PromoQuery.Builder</para>
    /// </summary>
    public static class PromoQueryDefaults
    {
        public static string PAGE_TITLE = "Promotion";
        public static string PRIMARY_ACTION_TITLE = null;
    }
}
