namespace CyleRa.Compete.Features.Competitions.ViewModels;

/// <summary>
/// Date filter label; either end may be null for an open range, and only calendar dates are
/// compared, not times.
/// </summary>
public class SearchDateRangeFilterItem : BaseSearchFilterItem
{
    public DateTime? From { get; set; }
    public DateTime? Until { get; set; }

    /// <summary>
    /// The first date sent to the search; the search starts now when it is null.
    /// </summary>
    public DateTime? DateMin => From;

    /// <summary>
    /// The last date sent to the search; null leaves it open.
    /// </summary>
    public DateTime? DateMax => Until;

    public override string ToString()
    {
        if (From == null && Until == null)
        {
            return "ANY DATE";
        }

        if (From == null && Until != null)
        {
            // Compared against the device's local date, so the label can change at local midnight.
            if (Until.Value.Date == DateTime.Now.Date)
            {
                return "Until Today";
            }

            return $"Until {Until:MMM dd}";
        }

        if (From != null && Until == null)
        {
            if (From.Value.Date == DateTime.Now.Date)
            {
                return "From Today";
            }

            return $"From {From:MMM dd}";
        }

        // Both ends are non-null here because every case with a null end has returned above.
        if (From!.Value.Date == Until!.Value.Date)
        {
            if (From.Value.Date == DateTime.Now.Date)
            {
                return "Today";
            }

            return $"{From:MMM dd}";
        }

        // Label example: Mar 03 to Mar 10 gives "Mar 03 - Mar 10".
        return $"{From:MMM dd} - {Until:MMM dd}";
    }
}
