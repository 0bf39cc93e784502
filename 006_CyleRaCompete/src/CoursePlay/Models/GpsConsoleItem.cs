/*
 * View item that only supplies a fixed "GPS Console" title.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class GpsConsoleItem : ViewItem
    {
        public string TitleText => "GPS Console";
    }
}
