/*
 * DataContract model with the fields shared by side game template variants: its own id, its
 * template's id, two strings and a GameFormat, all serialized as DataMembers.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame
{
    [DataContract]
    public class SideGameTemplateVariantBase
    {
        [DataMember]
        public int SideGameTemplateVariantId { get; set; }

        [DataMember]
        public int SideGameTemplateId { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public GameFormat GameFormatId { get; set; }
    }
}
