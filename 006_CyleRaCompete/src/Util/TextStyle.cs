/*
 * Text size variants: Default is 0 and Smaller is 1.
 */
namespace CyleRa.Compete.Util
{
    public enum TextStyle
    {
        Default = 0,
        Smaller = 1
    }
}
