/*
 * View item holding an ad unit ID, a display height and extra ad parameters as string key-value
 * pairs.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.CoursePlay.Models
{
    public class GoogleAdItem : ViewItem
    {
        public string UnitID { get; set; }
        public int Height { get; set; }
        public Dictionary<string, string> AdParams { get; set; }

    }
}
