/*
 * View manager for editing an existing competition whose id may be null. It receives the item
 * list, refreshes single rows, opens the round-type, visibility, date and time pickers, removes a
 * date-time item and closes. Unlike the create screens, its format callback is keyed by GameFormat
 * instead of a long.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface IEditCompetitionViewManager : IBaseViewManager, IProgressViewManager
    {
        Nullable<long> CompetitionId { get; }
        Action<GameFormat, List<ViewItem>> UpdateCompFormatListAction { get; set; }
        void ShowRoundTypeSelectView(GameFormat gameFormat);
        void CompetitionItemsResponse(List<ViewItem> items);
        void CloseEditCompetitionView();
        void UpdateRowData(int itemPos);
        void DateTimeItemSelected(CompetitionSelectDateTimeItem item);
        /// <summary>
        /// The flag selects which of the two date-time items is removed.
        /// </summary>
        void RemoveSelectDateTimeItem(bool startTime);
        void ShowVisibilitySelectView(CompetitionVisibility visibility);
        void ShowSelectTime(CompetitionSelectDateTimeItem item);
        void ShowSelectDate(CompetitionSelectDateTimeItem item);
    }
}
