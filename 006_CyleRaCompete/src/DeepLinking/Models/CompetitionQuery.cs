/*
 * Holds a search code read from a deep-link URI. The nested builder, which can reach the protected
 * constructor, creates the query once, and SetSearchCode fills that single instance.
 */
using CyleRa.Mobile.Util.UriQuery.Model;

namespace CyleRa.Compete.DeepLinking.Models
{
    /// <summary>
    /// Represents a query for CyleRa Compete competitions.
    /// </summary>
    public class CompetitionQuery : UriQuery
    {
        public string SearchCode { get; protected set; }

        protected CompetitionQuery(string sourceUri) : base(sourceUri)
        {
        }

        public class Builder : GenericBuilder<CompetitionQuery>
        {
            private CompetitionQuery Query { get; }
            public Builder(string sourceUri) : base(sourceUri)
            {
                Query = new CompetitionQuery(sourceUri);
            }

            /// <summary>
            /// Returns the same instance on every call, so a later SetSearchCode still changes a
            /// query already built. SearchCode stays null if it is never set.
            /// </summary>
            public override CompetitionQuery Build()
            {
                return Query;
            }

            public CompetitionQuery.Builder SetSearchCode(string searchCode)
            {
                Query.SearchCode = searchCode;
                return this;
            }
        }
    }
}
