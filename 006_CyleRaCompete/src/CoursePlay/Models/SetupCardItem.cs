/*
 * Groups a course image URL with the list of view items that make up a round setup card; it holds
 * no logic.
 */
using CyleRa.Compete.CoursePlay.Util;

using CyleRa.Compete.Base.Models;

using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

using System.Collections.Generic;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupCardItem : ViewItem
    {
        public string CourseImageUrl { get; set; }
        public IList<ViewItem> RoundSetupItems { get; set; }
    }
}
