/*
 * Plain view item holding only a settable title and description string.
 */
using CyleRa.Compete.CoursePlay.Util;

using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class AddGolfersGroupItem : ViewItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }
}
