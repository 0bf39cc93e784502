/*
 * View manager for course-play statistics. It shows a login prompt from the title, message and
 * action text it is given, refreshes the stat rows, and opens round history.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Features.CoursePlay.ViewModels.Stats;
using System.Collections.Generic;
using CyleRa.Compete.Features.CoursePlay.Models.Stats;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Stats
{
    public interface ICoursePlayStatsViewManager : IBaseViewManager, IProgressViewManager
    {
        void RequireAuthentication(string loginToViewStatisticsTitle, string loginToViewStatisticsMessage, string loginToViewStatisticsAction);
        void OnRefresh(List<StatsItemBase> items);
        void ShowRoundHistory();
    }
}
