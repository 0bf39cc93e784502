/*
 * View manager for searching competitions by text, near an optional latitude and longitude. It
 * receives the first results and later pages separately, removes the load-more row, and opens
 * filters, a date-range selector or a competition's detail.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ICompetitionSearchViewManager : IBaseViewManager, IProgressViewManager
    {
        Nullable<double> Latitude { get; set; }
        Nullable<double> Longitude { get; set; }
        string SearchText { get; set; }
        void CompetitionsResponse(List<BaseGeoSearchItem> result);
        void ShowFilterBottomView(BaseSearchFilterItem filter);
        void ShowDateRangeFilterSelector();
        void ShowCompetitionDetail(long competitionId);
        void LoadMoreCompetitionResponse(List<BaseGeoSearchItem> result);
        void RemoveLoadMoreItem();
    }
}
