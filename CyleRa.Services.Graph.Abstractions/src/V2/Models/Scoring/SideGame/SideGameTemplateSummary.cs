/*
 * DataContract model extending SideGameTemplateBase with a serialized list of variant summaries,
 * null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame
{
    [DataContract]
    public class SideGameTemplateSummary : SideGameTemplateBase
    {
        [DataMember]
        public IList<SideGameTemplateVariantSummary> SideGameTemplateVariants { get; set; }
    }
}
