/*
 * Plain view item holding only a title string.
 */
using CyleRa.Compete.CoursePlay.Util;

using CyleRa.Compete.Base.Models;


namespace CyleRa.Compete.CoursePlay.Models
{
    public class SideGameItem : ViewItem
    {
        public string Title { get; set; }
    }
}
