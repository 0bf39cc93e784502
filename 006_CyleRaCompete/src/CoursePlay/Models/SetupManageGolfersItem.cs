/*
 * Holds a list of golfer view items with an optional title and description above it.
 */
using System.Collections.Generic;

using CyleRa.Compete.CoursePlay.Util;

using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupManageGolfersItem : ViewItem
    {
        public string Title { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Null, empty or whitespace-only text counts as blank, so the view can hide that label.
        /// </summary>
        public bool HiddenTitle => string.IsNullOrWhiteSpace(Title);
        public bool HiddenDescription => string.IsNullOrWhiteSpace(Description);

        public bool HasNoInPlatformUser { get; set; }

        public IList<ViewItem> GolferItems { get; set; }
    }
}
