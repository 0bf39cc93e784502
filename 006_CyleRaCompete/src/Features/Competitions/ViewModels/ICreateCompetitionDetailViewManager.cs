/*
 * View manager for the detail form of a new competition. The caller pushes whole sections or
 * single rows by position, adds or removes cells, and opens pickers for tee marker, round type,
 * payout, date and time. The view sets a callback that receives the format list.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ICreateCompetitionDetailViewManager : IBaseViewManager, IProgressViewManager
    {
        Action<long, List<ViewItem>> UpdateCompFormatListAction { get; set; }
        void UpdateScreenTitle(string visibility);
        void UpdateCompetitionDetail(List<ViewItem> sections);
        void ShowCompetitionConfirmDetail();
        void UpdateRowData(int itemPos);
        /// <summary>
        /// The current marker is passed by name, not as a TeeMarker. The choice comes back through
        /// handler.
        /// </summary>
        void ShowMarkerSelectionView(IList<TeeMarker> markers, string selected, Gender gender, System.Action<TeeMarker> handler);
        void ShowRoundTypeSelectView(int selected);
        void ShowPayoutSelectView(int v);
        void UpdateCellItem(int itemPos, bool added);
        /// <summary>
        /// The handicap percentage may be null.
        /// </summary>
        void UpdateCompetitionFormat(float? handicapPercentage);
        void ResetCompetitionSelectDateTime();
        void DateTimeItemSelected(CompetitionSelectDateTimeItem item);
        void ShowSelectTime(CompetitionSelectDateTimeItem item);
        void ShowSelectDate(CompetitionSelectDateTimeItem item);
    }
}
