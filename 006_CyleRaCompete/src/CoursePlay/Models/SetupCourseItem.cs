/*
 * Shows a course's name and city/state/zip line, with a select-course prompt as the name when none
 * is set.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupCourseItem : ViewItem<CourseItem>
    {
        public string NameText => Data?.Name ?? TextResource.SelectCourse;
        public string AddressText => Data?.CityStateZipText;
    }
}
