/*
 * Watch round control: get a round, start one from a setup, end it with a save flag, update scores
 * and set the current hole. Events report round updates, errors and hole changes.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.WatchApp.Core.Models;

namespace CyleRa.Compete.WatchApp.Core.Interfaces
{
    public interface IWatchRoundService
    {
        event EventHandler<WatchRoundGame> RoundGameUpdated;
        event EventHandler<Exception> RoundGameError;
        /// <summary>
        /// Carries the new hole number as an int.
        /// </summary>
        event EventHandler<int> CurrentHoleChanged;

        Task<WatchRoundGame> GetRoundGame();

        Task<WatchRoundGame> StartRoundGame(WatchRoundSetup roundSetup);

        Task EndRoundGame(bool saveRound);

        Task UpdateRoundScore(ScoreUpdateRequest scoreUpdateRequest);

        Task SetCurrentHole(int currentHole);
    }
}
