/*
 * Group of side game template items that adds nothing to the base group type.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SideGameTemplateGroup : ViewGroup<SideGameTemplateItem>
    {
    }
}
