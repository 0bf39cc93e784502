/*
 * View that edits one golfer, given as GolferItem, and refreshes its UI or closes.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundUpdateGolferViewManager : IBaseViewManager, IProgressViewManager
    {
        RoundGolferItem GolferItem { get; }

        void UpdateUi();

        void CloseView();
    }
}
