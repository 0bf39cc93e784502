/*
 * Round type filter holding the available choices and the selected one; with none selected its
 * label reads "ANY TYPE".
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class SearchRoundTypeFilterItem : BaseSearchFilterItem
{
    public List<RoundTypeFilter> RoundTypes { get; set; }
    public RoundTypeFilter RoundTypeFilterSelected { get; set; }

    public override string ToString()
    {
        return RoundTypeFilterSelected?.Title ?? "ANY TYPE";
    }
}
