/*
 * Extends the variant base with a serialized display order and a dictionary from int keys to stage
 * names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame
{
    [DataContract]
    public class SideGameTemplateVariantSummary : SideGameTemplateVariantBase
    {
        [DataMember]
        public int DisplayOrder { get; set; }

        [DataMember]
        public IDictionary<int, string> StageNames { get; set; }
    }
}
