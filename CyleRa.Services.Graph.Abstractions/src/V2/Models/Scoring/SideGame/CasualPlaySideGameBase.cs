/*
 * Shared fields of a casual-play side game: a long id, name, template name and variant id, game
 * format and category. Detail and Summary both extend it.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame
{
    [DataContract]
    public class CasualPlaySideGameBase
    {
        /// <summary>
        /// A long, unlike the int ids used elsewhere in these models.
        /// </summary>
        [DataMember]
        public long CasualPlaySideGameId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string SideGameTemplateName { get; set; }

        [DataMember]
        public int SideGameTemplateVariantId { get; set; }

        [DataMember]
        public GameFormat GameFormat { get; set; }

        [DataMember]
        public SideGameCategory SideGameCategory { get; set; }
    }
}
