/*
 * View item whose only content is a fixed title read from the add-golfer text resource.
 */
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupAddGolferItem : ViewItem
    {
        public string TitleText => TextResource.AddGolfer;
    }
}
