/*
 * States of a status-bar item: active, disabled, completed or destructive.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public enum CompDetailStatusBarItemState
    {
        Active,
        Disable,
        Completed
        , Destructive
    }
}
