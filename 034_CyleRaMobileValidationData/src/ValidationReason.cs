/*
 * Outcomes the validators return: passed, empty or blank input, or a failed rule.
 */
namespace CyleRa.Mobile.Validation.Data
{
    public enum ValidationReason
    {
        Valid,
        EmptyNullOrBlank,
        Invalid
    };
}
