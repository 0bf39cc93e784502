/*
 * View manager for location search. It receives results and opens either a competition's detail or
 * a competition search around a named point.
 */
using CyleRa.Compete.Base.ViewManagers;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ILocationSearchViewManager : IBaseViewManager, IProgressViewManager
    {
        void ShowCompetitionDetail(long id);
        void ShowCompetitionSearch(string displayName, double lat, double lon);
        void SearchResponse(List<BaseSearchItem> result);
    }
}
