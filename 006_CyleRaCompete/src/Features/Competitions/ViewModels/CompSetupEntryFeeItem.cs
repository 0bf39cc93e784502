/*
 * Setup row for the entry fee. It holds bool Data, a symbol that defaults to a dollar sign, a
 * callback taking the new fee as a double, and a formatter for the value.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Library.ValueFormatters;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupEntryFeeItem : ViewItem<bool>
    {
        public string CurrencySymbol { get; set; } = "$";

        public string TitleLabel => TextResource.SetupCompetitionEntryFeeItemTitle;

        public System.Action<double> UpdateEntryFee { get; set; }

        public IntegerCurrencyValueFormatter EntryFeeValue { get; set; }
    }
}
