/*
 * Creates a side game from a template variant, optionally with its own handicap percentage.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    [DataContract]
    public class CreateSideGameFromTemplateRequest
    {
        [DataMember]
        public int SideGameTemplateVariantId { get; set; }

        [DataMember]
        public byte? HandicapPercentage { get; set; }
    }
}
