/*
 * Button styles in the new-round flow: white, transparent, primary, or white with a border.
 */
namespace CyleRa.Compete.Features.CoursePlay.ViewModels.RoundSetup.NewRoundFlow
{
    public enum BtnStyle
    {
        White,
        Transparent,
        Primary,
        WhiteWithBorder

    }
}
