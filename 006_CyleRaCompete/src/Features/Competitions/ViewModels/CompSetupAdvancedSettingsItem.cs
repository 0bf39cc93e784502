/*
 * Setup row for the advanced settings, whose bool Data decides whether a detail action text shows.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupAdvancedSettingsItem : ViewItem<bool>
    {
        public string TitleText => TextResource.SetupCompetitionAdvancedItemTitle;

        public string DetailText
        {
            get
            {
                // The detail text is empty while Data is false and becomes the resource text once
                // Data is true.
                if (!Data)
                {
                    return string.Empty;
                }

                return TextResource.SetupCompetitionAdvancedItemDetailActionText;
            }
        }
    }
}
