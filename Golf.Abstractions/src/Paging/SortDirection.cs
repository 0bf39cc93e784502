/*
 * Sort order; Ascending is implicitly 0, so it is the default.
 */
namespace Golf.Abstractions.Paging
{
    public enum SortDirection
    {
        Ascending,
        Descending,
    }
}
