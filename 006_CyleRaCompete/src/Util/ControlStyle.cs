/*
 * Visual styles for controls, explicitly numbered 0 to 7 so reordering members keeps their values.
 */
namespace CyleRa.Compete.Util
{
    public enum ControlStyle
    {
        Primary = 0,
        Secondary = 1,
        Tertiary = 2,
        White = 3,
        WhiteBordered = 4,
        Disabled = 5,
        Destructive = 6,
        Transparent = 7
    }
}
