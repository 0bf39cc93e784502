/*
 * Setup row for the competition name, with the entered text in Data and the title and placeholder
 * from TextResource.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupNameItem : ViewItem<string>
    {
        public string TitleText => TextResource.SetupCompetitionNameItemTitle;

        public string PlaceholderText => TextResource.SetupCOmpetitionNameItemPlaceholder;
    }
}
