/*
 * Setup row for the payout, holding the payment type in Data and showing it through the GetName
 * extension on that enum.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;

using GraphCompetition = CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupPayoutItem : ViewItem<GraphCompetition.PaymentType>
    {
        public string TitleText => TextResource.SetupCompetitionPayoutItemTitle;

        public string ValueText => Data.GetName();
    }
}
