/*
 * A facility list row carrying only whether member pricing applies.
 */
namespace CyleRa.Mobile.Models.DataContracts
{
    public class FacilitySummaryListItem
    {
        public bool HasMemberPricing { get; set; }
    }
}
