/*
 * A customer profile view item extended with a flag marking the golfer as captain.
 */
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Social.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupGolferItem : CustomerProfileViewItem
    {
        public bool IsCaptain { get; set; }
    }
}
