/*
 * View item for the starting hole, formatting the int Data into the hole text template for
 * display.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupStartingHoleItem : ViewItem<int>
    {
        public string NameText => TextResource.StartingHole;

        public string ValueText => string.Format(TextResource.HoleTextFormat, Data);
    }
}
