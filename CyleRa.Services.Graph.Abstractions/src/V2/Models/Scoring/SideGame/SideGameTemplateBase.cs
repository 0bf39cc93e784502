/*
 * Template a side game is built from: id, name, description, icon URL and category.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame
{
    [DataContract]
    public class SideGameTemplateBase
    {
        [DataMember]
        public int SideGameTemplateId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string IconUrl { get; set; }

        [DataMember]
        public SideGameCategory SideGameCategory { get; set; }
    }
}
