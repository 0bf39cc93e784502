/*
 * Base for the screens that list a competition's settings as editable rows, drawn from Items by
 * Render. Each item type becomes a row, a text field or a toggle. Text fields write into their
 * item as the text changes. Toggles set the item and then call its change action, so the values
 * are already in the items without a separate save step. Subclasses fill Items and call Render,
 * which redraws every row.
 */
using System.Collections.Generic;
using System.Globalization;
using Android.Widget;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Features.Competitions.ViewModels;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// A competition's settings as rows (the wizard's details, C1, and the host's edit, C10): the
    /// typed values go into their items as they are typed, a tap runs the item's action.
    /// </summary>
    public abstract class CompetitionItemsScreen : CompetitionScreen
    {
        /// <summary>
        /// The rows shown, in the view model's order (positions are its row numbers).
        /// </summary>
        protected List<ViewItem> Items { get; set; } = new List<ViewItem>();

        /// <summary>
        /// Shows the rows again from their items.
        /// </summary>
        protected void Render() => Ui(() =>
        {
            var list = Find<LinearLayout>(Resource.Id.comp_items);
            // The rows are cleared first, so a redraw replaces them and does not append.
            list.RemoveAllViews();
            foreach (var item in Items)
            {
                Add(list, item);
            }
        });

        private void Add(LinearLayout list, ViewItem item)
        {
            switch (item)
            {
                case CompetitionTitleItem title:
                    // Each edit overwrites Title with the full text of the field.
                    Field(list, Resource.Id.comp_item_title, title.TitleLabel, title.Title, text => title.Title = text);
                    break;
                case CompetitionDateItem date:
                    // The date row gets its action only when Clickable is set; otherwise null is
                    // passed.
                    Row(list, Resource.Id.comp_item_date, Line(date.TitleLabel, date.DateTimeLabel), date.Clickable ? date.Click : null);
                    break;
                case CompetitionGolfersCountItem golfers:
                    // Text that is not a whole number, including empty text, sets the count to 0.
                    // So "12" gives 12, and "1 2" gives 0.
                    Field(list, Resource.Id.comp_item_golfers, golfers.TitleLabel, golfers.GolfersCountText, text => golfers.GolfersCount = int.TryParse(text, out var count) ? count : 0);
                    break;
                case CompetitionSelectMarkerItem marker:
                    Row(list, Resource.Id.comp_item_marker, Line(marker.TitleLabel, marker.DetailLabel), marker.Click);
                    break;
                case CompetitionRoundTypeItem format:
                    Row(list, Resource.Id.comp_item_format, Line(format.TitleLabel, format.FormatLabel()), format.Click);
                    break;
                case CompetitionHandicapItem handicap:
                    Toggle(list, Resource.Id.comp_item_handicap, handicap.TitleLabel, handicap.HandicapEnable, on =>
                    {
                        // The item is updated before the action runs, so the action already sees
                        // the new value.
                        handicap.HandicapEnable = on;
                        handicap.ModifiedHandicapAction?.Invoke(on);
                    });
                    break;
                case CompetitionEntryFeeItem fee:
                    // This toggle does not set EntryFeeEnable itself; it only calls
                    // ModifiedEntryFeeAction. The amount field is shown or hidden on the next
                    // Render, according to EntryFeeEnable.
                    Toggle(list, Resource.Id.comp_item_fee_on, fee.TitleLabel, fee.EntryFeeEnable, on => fee.ModifiedEntryFeeAction?.Invoke(on));
                    if (fee.EntryFeeEnable)
                    {
                        // A fee of 0 or less shows an empty field. Parsing uses the invariant
                        // culture, so "12.5" reads as 12.5 on any locale. Text that cannot be
                        // parsed sets the fee to 0.
                        Field(list, Resource.Id.comp_item_fee, fee.CurrencySymbol, fee.EntryFee > 0 ? fee.EntryFee.ToString(CultureInfo.InvariantCulture) : null,
                            text => fee.EntryFee = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var amount) ? amount : 0);
                    }

                    break;
                case CompetitionPayoutItem payout:
                    Row(list, Resource.Id.comp_item_payout, Line(payout.TitleLabel, payout.PayoutLabel), payout.Click);
                    break;
                case CompetitionNotesItem notes:
                    Field(list, Resource.Id.comp_item_notes, notes.TitleLabel, notes.Notes, text => notes.Notes = text);
                    break;
                case CompetitionToggleItem toggle:
                    Toggle(list, Resource.Id.comp_item_invites, Line(toggle.TitleLabel, toggle.DescriptionLabel), toggle.Active, on =>
                    {
                        // The item is set first, then its action runs, as for the handicap toggle.
                        toggle.Active = on;
                        toggle.ModifiedAction?.Invoke(on);
                    });
                    break;
                case CompetitionDetailItem detail:
                    // DetailText is shown when it is set; DescriptionText is used only when
                    // DetailText is null.
                    Row(list, Resource.Id.comp_item_detail, Line(detail.TitleText, detail.DetailText ?? detail.DescriptionText), detail.Clickable ? detail.Click : null);
                    break;
            }
        }
    }
}
