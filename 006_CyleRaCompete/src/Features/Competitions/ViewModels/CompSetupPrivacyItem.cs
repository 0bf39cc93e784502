/*
 * Setup row for competition visibility, holding one visibility value in Data and a list of
 * visibility values in Options, with its title from TextResource.
 */
using System.Collections.Generic;

using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

using GraphCompetition = CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupPrivacyItem : ViewItem<GraphCompetition.CompetitionVisibility>
    {
        public string TitleText => TextResource.SetupCompetitionPrivacyItemTitle;

        public List<GraphCompetition.CompetitionVisibility> Options { get; set; }
    }
}
