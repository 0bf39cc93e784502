using System;


namespace CyleRa.Mobile.Util.UriQuery.Model
{
    /// <summary>
    /// Encapsulates logic to construct a query object from a normal CyleRa Uri
    /// </summary>
    public partial class UriQuery
    {
        public string SourceUri { get; private set; }

        protected UriQuery(string sourceUri)
        {
            this.SourceUri = sourceUri;
        }

        /// <summary>
        /// The tolerance is absolute, at 1e-6, which is about 0.1 m in degrees.
        /// </summary>
        protected virtual bool Equals(double a, double b)
        {
            return Math.Abs(a - b) < 0.000001;
        }

        protected virtual int GetHashCode(double d)
        {
            // This folds the 64 bits of the double into 32 by XOR-ing the high half onto the low
            // half. 0.0 and -0.0 differ in bits, so they hash differently.
            long num = BitConverter.DoubleToInt64Bits(d);
            return (int)(num ^ (num >> 32));
        }

        /// STATICS
        protected static bool IsEmpty(string s)
        {
            // A null value counts as empty, and so does a whitespace-only one.
            return string.IsNullOrWhiteSpace(s?.Trim());
        }

        protected static string Trim(string s, string def = "")
        {
            // This returns def, which may be null, for empty input. Otherwise it returns the value
            // trimmed at both ends.
            return IsEmpty(s) ? def : s.Trim();
        }

        /// <summary>
        /// Generic builder class for UriQuery and its subclasses. Sample usage is as follows:
        /// <example>
        /// <code>
        /// // Using SearchQuery.Builder
        /// SearchQuery query = new SearchQuery.Builder(uri)
        ///  .SetLatLon(34.0549, -118.2437)
        ///  .SetDate(new DateTime(2014,8, 23))
        ///  .SetTimeRange(24, 40)
        ///  .Build();
        /// // navigate to the query results
        /// 
        /// // Using PromoQuery.Builder
        /// PromoQuery query = new PromoQuery.Builder(uri).Build();
        /// // navigate to the query results
        /// </code>
        /// </example>
        /// </summary>
        public abstract class GenericBuilder<T> where T : UriQuery
        {
            protected string mSourceUri;

            public abstract T Build();

            protected GenericBuilder()
            {
                // This calls the virtual Initialize before any derived constructor body runs, so
                // overrides must not rely on state set in their own constructors.
                this.Reset();
            }

            public GenericBuilder(string sourceUri) : this()
            {
                // The source URI is set after Reset, so it is not cleared.
                this.SetSourceUri(sourceUri);
            }

            /// <summary>
            /// This clears the source URI too, so SetSourceUri must be called again after a reset.
            /// </summary>
            public GenericBuilder<T> Reset()
            {
                Initialize();
                return this;
            }

            protected virtual void Initialize()
            {
                this.mSourceUri = null;
            }

            public GenericBuilder<T> SetSourceUri(string sourceUri)
            {
                this.mSourceUri = sourceUri;
                return this;
            }

            public static string UnescapeDataString(string query)
            {
                // '+' is converted first because form-style query strings encode spaces as '+',
                // and Uri.UnescapeDataString leaves it unchanged. Null becomes "".
                query = (query ?? string.Empty).Replace("+", " ");
                return Uri.UnescapeDataString(query);
            }
        }

    }
}
