/*
 * Selection state of a side game item; Selected is zero, so it is the default.
 */
namespace CyleRa.Compete.CoursePlay.Models
{
    public enum SideGameItemStatus
    {
        Selected = 0,
        Unselected = 1,
        Disable = 2
    }
}
