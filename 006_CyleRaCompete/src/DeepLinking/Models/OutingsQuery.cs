using CyleRa.Mobile.Util.UriQuery.Model;

namespace CyleRa.Compete.DeepLinking.Models
{
    /// <summary>
    /// Represents a query for outings. 
    /// </summary>
    public class OutingsQuery : UriQuery
    {
        /// <summary>
        /// Only the builder can set ID; RoundID and Force stay publicly settable after Build.
        /// </summary>
        public int ID { get; protected set; }
        public int RoundID { get; set; }
        /// <summary>
        /// True to load regardless of whether can be considered joined according to the server, which
        /// may include "recently" joined (success unknown).   
        /// False, if to load if confidently can be considered joined.  
        /// True is default, and even other scenarios may also not be able to gurantee success.   
        /// </summary>
        public bool Force { get; set; }

        /// <summary>
        /// Protected so instances are made only through Builder.
        /// </summary>
        protected OutingsQuery(string sourceUri) : base(sourceUri)
        {

        }

        /// <summary>
        /// Build returns the same instance every time, so setters called after Build also change
        /// queries already handed out.
        /// </summary>
        public class Builder : GenericBuilder<OutingsQuery>
        {
            private OutingsQuery Query { get; }
            public Builder(string sourceUri) : base(sourceUri)
            {
                Query = new OutingsQuery(sourceUri);
            }

            public override OutingsQuery Build()
            {
                return Query;
            }

            public OutingsQuery.Builder SetID(int id)
            {
                Query.ID = id;
                return this;
            }

            public OutingsQuery.Builder SetRoundID(int roundID)
            {
                Query.RoundID = roundID;
                return this;
            }

            public OutingsQuery.Builder SetForce(bool force)
            {
                Query.Force = force;
                return this;
            }
        }
    }
}
