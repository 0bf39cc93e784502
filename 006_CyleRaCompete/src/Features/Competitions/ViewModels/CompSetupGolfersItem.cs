/*
 * Setup row for golfer capacity, stored as a short in Data.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupGolfersItem : ViewItem<short>
    {
        public string TitleText => TextResource.SetupCompetitionNumberofGolfersItemTitle;

        public string PlaceHolderText
        {
            get
            {
                // At the maximum capacity, DataText is null and the maximum placeholder shows.
                // Otherwise the placeholder is the "min - max" range, and DataText is the number
                // itself.
                if (Data == CompetitionDefaults.MaximumGolferCapacity)
                {
                    return TextResource.SetupCompetitionNumberofGolfersItemMaximumPlaceHolder;
                }

                return $"{CompetitionDefaults.MinimumGolferCapacity} - {CompetitionDefaults.MaximumGolferCapacity}";
            }
        }

        public string DataText => Data == CompetitionDefaults.MaximumGolferCapacity ? null : Data.ToString();
    }
}
