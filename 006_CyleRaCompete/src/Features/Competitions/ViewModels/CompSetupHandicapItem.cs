/*
 * Setup row for the handicap toggle, with bool Data, an integer percentage shown with a percent
 * sign (80 gives "80%"), and a callback for a new percentage.
 */
using System;

using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupHandicapItem : ViewItem<bool>
    {
        public string TitleText => TextResource.SetupCompetitionHandicapItemTitle;

        public int HandicapPercent { get; set; }

        public string HandicapPercentText => $"{HandicapPercent}%";

        public Action<int> UpdateHandicapPercentAction { get; set; }
    }
}
