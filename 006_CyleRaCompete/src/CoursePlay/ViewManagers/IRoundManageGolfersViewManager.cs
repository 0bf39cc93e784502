/*
 * Golfer management view that refreshes after golfer items change, opens one golfer's detail, or
 * closes.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundManageGolfersViewManager : IBaseViewManager, IProgressViewManager
    {
        void OnGolferItemsUpdated();

        void ShowGolferItemDetail(RoundGolferItem golferItem);

        void CloseView();
    }
}
