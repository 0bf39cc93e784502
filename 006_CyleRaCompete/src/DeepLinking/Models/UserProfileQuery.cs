/*
 * Holds the long user id read from a deep-link URI. The nested builder, which can reach the
 * protected constructor, creates the query once, and SetId fills that single instance.
 */
using CyleRa.Mobile.Util.UriQuery.Model;

namespace CyleRa.Compete.DeepLinking.Models
{
    /// <summary>
    /// Represents a query for CyleRa Compete user profiles. Usage: cylera://compete/users?id={compete-user-id}
    /// </summary>
    public class UserProfileQuery : UriQuery
    {
        public long Id { get; protected set; }

        protected UserProfileQuery(string sourceUri) : base(sourceUri)
        {
        }

        public class Builder : GenericBuilder<UserProfileQuery>
        {
            private UserProfileQuery Query { get; }
            public Builder(string sourceUri) : base(sourceUri)
            {
                Query = new UserProfileQuery(sourceUri);
            }

            /// <summary>
            /// Returns the same instance on every call, so a later SetId still changes a query
            /// already built. Id stays 0 if SetId is never called.
            /// </summary>
            public override UserProfileQuery Build()
            {
                return Query;
            }

            public UserProfileQuery.Builder SetId(long id)
            {
                Query.Id = id;
                return this;
            }
        }
    }
}
