/*
 * Setup row for the competition rules text, with the entered text in Data and the title and
 * placeholder from TextResource.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupRulesItem : ViewItem<string>
    {
        public string TitleText => TextResource.SetupCompetitionRulesItemTitle;

        public string PlaceholderText => TextResource.SetupCompetitionRulesItemPlaceholder;
    }
}
