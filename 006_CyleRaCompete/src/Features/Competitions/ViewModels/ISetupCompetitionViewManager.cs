/*
 * View manager for the competition setup screen. It refreshes the whole UI or single cards by
 * position and scrolls. It opens the course, tee-marker, format, payout, date and time pickers,
 * activates the primary button, handles a user who is not signed in, and shows the created
 * competition or goes back. The view sets the format-list callback.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ISetupCompetitionViewManager : IBaseViewManager, IProgressViewManager
    {
        Action<long, List<ViewItem>> UpdateCompFormatListAction { get; set; }
        void OnNotAuthenticated();
        void ShowCourseSelectView();
        void UpdateUi();
        void UpdateCardItem(int position);
        void ShowModifyDateTime(CompSetupSelectDateTimeItem item);
        void ScrollToPosition(int position);
        /// <summary>
        /// Same signature as in ICreateCompetitionDetailViewManager. The chosen marker comes back
        /// through handler.
        /// </summary>
        void ShowMarkerSelectionView(IList<TeeMarker> markers, string selected, Gender gender, System.Action<TeeMarker> handler);
        void ShowCompFormatSelectView(int formatSelected);
        /// <summary>
        /// Takes an int competition id, while the other competition views here take a long.
        /// </summary>
        void ShowCompetitionsDetails(int competitionId);
        void ActivatePrimaryBtn();
        void ShowPayoutSelectView(int selected);
        void ShowSelectTime(CompSetupSelectDateTimeItem item);
        void ShowSelectDate(CompSetupSelectDateTimeItem item);
        void NavigateBack();
    }
}
