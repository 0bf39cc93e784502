/*
 * States of the primary action button; Disabled is zero, so it is the default.
 */
namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public enum PrimaryActionButtonState
    {
        Disabled = 0,
        ModifyRound = 1,
        SubmitScore = 2,
        SaveRound = 3,
        ViewConfirmation = 4
    }
}
