/*
 * Price range filter in which a null bound is an open end. Setting From to Min (0) or Until to Max
 * (100) stores null. The range properties pass the stored bounds to the search, and ToString turns
 * them into a label.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class SearchPriceRangeFilterItem : BaseSearchFilterItem
{
    public const int Max = 100;
    public const int Min = 0;

    private int? from;
    public int? From
    {
        get => from;
        set
        {
            if (value == Min)
            {
                from = null;
                return;
            }

            from = value;
        }
    }

    private int? until;
    public int? Until
    {
        get => until;
        set
        {
            if (value == Max)
            {
                until = null;
                return;
            }

            until = value;
        }
    }

    /// <summary>
    /// The lower price sent to the search; null leaves it open.
    /// </summary>
    public int? MinPriceRange => From;

    /// <summary>
    /// The upper price sent to the search; null leaves it open.
    /// </summary>
    public int? MaxPriceRange => Until;

    public override string ToString()
    {
        if (From == null && Until == null)
        {
            return "ANY PRICE";
        }

        // From never holds 0 through its setter, so an upper bound of 0 shows "$0" rather than "$0
        // - $0".
        if (From == null && Until == 0)
        {
            return "$0";
        }

        // Equal non-null bounds show one price, so 50 and 50 give "$50".
        if (From == Until)
        {
            return $"${From}";
        }

        if (From == null && Until != null)
        {
            return $"$0 - ${Until}";
        }

        // Until 100 is stored as null, so From 20 with Until 100 shows "$20 - $100+".
        if (From != null && Until == null)
        {
            return $"${From} - ${Max}+";
        }

        return $"${From} - ${Until}";
    }
}
