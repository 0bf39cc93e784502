/*
 * Holds the integer challenge id read from a deep-link URI. The nested builder, which can reach
 * the protected constructor, creates the query once, and SetId fills that single instance.
 */
using CyleRa.Mobile.Util.UriQuery.Model;

namespace CyleRa.Compete.DeepLinking.Models
{
    /// <summary>
    /// Represents a query for CyleRa Compete challenges. Usage: cylera://compete/challenges?id={challenge-id}
    /// </summary>
    public class ChallengesQuery : UriQuery
    {
        public int Id { get; protected set; }

        protected ChallengesQuery(string sourceUri) : base(sourceUri)
        {
        }

        public class Builder : GenericBuilder<ChallengesQuery>
        {
            private ChallengesQuery Query { get; }
            public Builder(string sourceUri) : base(sourceUri)
            {
                Query = new ChallengesQuery(sourceUri);
            }

            /// <summary>
            /// Returns the same instance on every call, so a later SetId still changes a query
            /// already built. Id stays 0 if SetId is never called.
            /// </summary>
            public override ChallengesQuery Build()
            {
                return Query;
            }

            public ChallengesQuery.Builder SetId(int id)
            {
                Query.Id = id;
                return this;
            }
        }
    }
}
