/*
 * Outcome of a response; Success is implicitly 0, the default.
 */
namespace Golf.Abstractions
{
    public enum ResponseType
    {
        Success,
        Failure,
    }
}
