/*
 * Group of side game template variant items tagged with a challenge type and a description.
 */
using CyleRa.Compete.Base.Models;


namespace CyleRa.Compete.CoursePlay.Models
{
    public class SideGameChallengeGroup : ViewGroup<SideGameTemplateVariantItem>
    {
        public SideGameChallengeType ChallengeType { get; set; }
        public string Description { get; set; }
    }
}
