/*
 * Paired async getters and setters for the state of a scored round. The state covers the outing
 * round, outing, tee groups, user round id, competition, golf course, hole features, side games,
 * current hole, a summary-init flag, and refresh and migration timestamps. The ValueChanged event
 * reports changes with a ValueChangeEventArgs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.Services.ScoringEngine.Interfaces
{
    public interface IRoundScoringCache
    {
        event EventHandler<ValueChangeEventArgs> ValueChanged;

        Task<GolfOutingRoundDetail> GetOutingRound();
        Task SetOutingRound(GolfOutingRoundDetail outingRoundDetail);

        Task<int> GetUserRoundId();
        Task SetUserRoundId(int userRoundId);

        Task<GolfOutingDetail> GetGolfOuting();
        Task SetGolfOuting(GolfOutingDetail outingDetail);

        Task SetTeeGroups(IList<GolfOutingRoundTeeGroup> teeGroups);
        Task<IList<GolfOutingRoundTeeGroup>> GetTeeGroups();

        Task<CompetitionDetail> GetRoundCompetition();
        Task SetRoundCompetition(CompetitionDetail competition);

        Task<GolfCourse> GetRoundGolfCourse();
        Task SetRoundGolfCourse(GolfCourse golfCourse);

        Task<HoleFeatures> GetRoundHoleFeatures();
        Task SetRoundHoleFeatures(HoleFeatures holeFeatures);

        /// <summary>
        /// Unlike the other getters, this one takes the outing and outing round ids, while
        /// SetRoundSideGames takes only the list.
        /// </summary>
        Task<IList<CasualPlaySideGameDetail>> GetRoundSideGamesAsync(
            int outingID, int outingRoundID);

        Task SetRoundSideGames(IList<CasualPlaySideGameDetail> sideGames);

        /// <summary>
        /// The hole number is an int?, so null can be stored and returned as well as a hole number.
        /// </summary>
        Task<int?> GetCurrentHoleNumber();
        Task SetCurrentHoleNumber(int? holeNumber);

        Task<bool> GetRoundSummaryInit();
        Task SetRoundSummaryInit(bool initStatus);

        /// <summary>
        /// SetRefreshTime and SetRoundMigrationTime take no argument, so the implementation picks
        /// the time it records.
        /// </summary>
        Task<DateTime> GetRefreshTime();
        Task SetRefreshTime();

        Task<DateTime> GetRoundMigrationTime();
        Task SetRoundMigrationTime();
    }
}
