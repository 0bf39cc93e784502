/*
 * Watch lookups of a competition by id and of its individual leaderboard entries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;

namespace CyleRa.Compete.WatchApp.Core.Interfaces
{
    public interface IWatchCompetitionService
    {
        Task<CompetitionDetail> GetCompetition(int competitionId);

        /// <summary>
        /// Entries are typed as IndividualLeaderBoardEntryBase, so the list can hold any derived
        /// entry type.
        /// </summary>
        Task<IList<IndividualLeaderBoardEntryBase>> GetLeaderboard(int competitionId);
    }
}
