using System;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Header of the detail page: course image, title, dates and hours. EditAction is set for the host only.
    /// </summary>
    public class CompetitionDetailHeaderItem : BaseCompDetailItem
    {
        public string CourseImageUrl { get; set; }

        public string CompetitionImageUrl { get; set; }

        public string CompetitionName { get; set; }

        public string Dates { get; set; }

        public string Hours { get; set; }

        public string ActionText { get; set; }

        public CompetitionVisibility Visibility { get; set; }

        public Action EditAction { get; set; }
    }
}
