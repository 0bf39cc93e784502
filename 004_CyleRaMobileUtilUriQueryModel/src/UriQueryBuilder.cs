/*
 * Gives UriQuery a sealed builder whose Build wraps only the source URI, which stays null unless
 * given to the constructor or SetSourceUri.
 */
namespace CyleRa.Mobile.Util.UriQuery.Model
{
    public partial class UriQuery
    {
        public sealed class Builder : UriQuery.GenericBuilder<UriQuery>
        {
            public Builder() : base() { }

            public Builder(string sourceUri) : base(sourceUri) { }

            public override UriQuery Build()
            {
                return new UriQuery(mSourceUri);
            }
        }
    }
}
