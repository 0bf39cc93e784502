/*
 * Setup row for the chosen course. With no course, the name shows the select-course text and the
 * address is null.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupCourseItem : ViewItem<CourseItem>
    {
        public string NameText => Data?.Name ?? TextResource.SelectCourse;

        public string AddressText => Data?.CityStateZipText;
    }
}
