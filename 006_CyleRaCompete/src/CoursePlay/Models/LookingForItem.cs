/*
 * Plain view item holding a header and a body string, with no logic.
 */
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class LookingForItem : ViewItem
    {
        public string Header { get; set; }
        public string Body { get; set; }
    }
}
