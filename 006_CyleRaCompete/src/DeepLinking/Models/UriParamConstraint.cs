/*
 * Character rules a URI parameter may be held to; Default is zero.
 */
namespace CyleRa.Compete.DeepLinking.Models
{
    public enum UriParamConstraint
    {
        Default = 0,
        Letters,
        Numeric,
        Alphanumeric,
    }
}
