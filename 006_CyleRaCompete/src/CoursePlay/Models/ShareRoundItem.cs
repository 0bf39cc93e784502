/*
 * Plain view item holding a title and a description string, with no logic.
 */
using CyleRa.Compete.CoursePlay.Util;

using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class ShareRoundItem : ViewItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }
}
