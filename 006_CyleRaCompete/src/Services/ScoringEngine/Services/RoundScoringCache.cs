using System.Reactive.Linq;
using Akavache;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.Services.ScoringEngine.Services
{
    /// <summary>
    /// The active round's state kept in the secure blob cache under RoundScoringCacheKeys, so a
    /// round survives an app restart. Setting null (or a default) removes the entry.
    /// </summary>
    public class RoundScoringCache : IRoundScoringCache
    {
        public event EventHandler<ValueChangeEventArgs> ValueChanged;

        protected ISecureBlobCache SecureCache { get; }

        public RoundScoringCache(ISecureBlobCache secureCache)
        {
            SecureCache = secureCache ?? throw new ArgumentNullException(nameof(secureCache));
        }

        /// <summary>
        /// The key an entry is stored under; subclasses scope it, e.g. to the signed-in user.
        /// </summary>
        protected virtual Task<string> GetCacheKey(string key)
        {
            return Task.FromResult(key);
        }

        /// <summary>
        /// The cached value, or the type's default when nothing is stored under the key.
        /// </summary>
        protected async Task<T> GetOrDefault<T>(string key)
        {
            var cacheKey = await GetCacheKey(key);
            try
            {
                return await SecureCache.GetObject<T>(cacheKey);
            }
            catch (KeyNotFoundException)
            {
                return default;
            }
        }

        /// <summary>
        /// Stores the value, or removes the entry when the value is the type's default; raises
        /// ValueChanged when asked to.
        /// </summary>
        protected async Task InsertOrClear<T>(string key, T value, bool notifyValueChanged = false)
        {
            var cacheKey = await GetCacheKey(key);
            if (EqualityComparer<T>.Default.Equals(value, default))
            {
                await SecureCache.InvalidateObject<T>(cacheKey);
            }
            else
            {
                await SecureCache.InsertObject(cacheKey, value);
            }

            if (notifyValueChanged)
            {
                ValueChanged?.Invoke(this, new ValueChangeEventArgs { Type = typeof(T), Key = key });
            }
        }

        public Task<GolfOutingRoundDetail> GetOutingRound() => GetOrDefault<GolfOutingRoundDetail>(RoundScoringCacheKeys.GolfOutingRoundKey);

        public Task SetOutingRound(GolfOutingRoundDetail outingRoundDetail) => InsertOrClear(RoundScoringCacheKeys.GolfOutingRoundKey, outingRoundDetail, true);

        public Task<int> GetUserRoundId() => GetOrDefault<int>(RoundScoringCacheKeys.UserRoundIdKey);

        public Task SetUserRoundId(int userRoundId) => InsertOrClear(RoundScoringCacheKeys.UserRoundIdKey, userRoundId, true);

        public Task<GolfOutingDetail> GetGolfOuting() => GetOrDefault<GolfOutingDetail>(RoundScoringCacheKeys.GolfOutingKey);

        public Task SetGolfOuting(GolfOutingDetail outingDetail) => InsertOrClear(RoundScoringCacheKeys.GolfOutingKey, outingDetail, true);

        public Task SetTeeGroups(IList<GolfOutingRoundTeeGroup> teeGroups) => InsertOrClear(RoundScoringCacheKeys.TeeGroupsKey, teeGroups, true);

        public Task<IList<GolfOutingRoundTeeGroup>> GetTeeGroups() => GetOrDefault<IList<GolfOutingRoundTeeGroup>>(RoundScoringCacheKeys.TeeGroupsKey);

        public Task<CompetitionDetail> GetRoundCompetition() => GetOrDefault<CompetitionDetail>(RoundScoringCacheKeys.RoundCompetitionKey);

        public Task SetRoundCompetition(CompetitionDetail competition) => InsertOrClear(RoundScoringCacheKeys.RoundCompetitionKey, competition, true);

        public Task<GolfCourse> GetRoundGolfCourse() => GetOrDefault<GolfCourse>(RoundScoringCacheKeys.RoundGolfCourseKey);

        public Task SetRoundGolfCourse(GolfCourse golfCourse) => InsertOrClear(RoundScoringCacheKeys.RoundGolfCourseKey, golfCourse, true);

        public Task<HoleFeatures> GetRoundHoleFeatures() => GetOrDefault<HoleFeatures>(RoundScoringCacheKeys.RoundHoleFeaturesKey);

        public Task SetRoundHoleFeatures(HoleFeatures holeFeatures) => InsertOrClear(RoundScoringCacheKeys.RoundHoleFeaturesKey, holeFeatures, true);

        /// <summary>
        /// The cached side games belong to the cached outing round; for another outing or round
        /// (ids of 0 match any) there are none.
        /// </summary>
        public async Task<IList<CasualPlaySideGameDetail>> GetRoundSideGamesAsync(int outingID, int outingRoundID)
        {
            var outing = await GetGolfOuting();
            var outingRound = await GetOutingRound();
            if ((outingID != 0 && outing != null && outing.GolfOutingId != outingID) ||
                (outingRoundID != 0 && outingRound != null && outingRound.GolfOutingRoundId != outingRoundID))
            {
                return null;
            }

            return await GetOrDefault<IList<CasualPlaySideGameDetail>>(RoundScoringCacheKeys.RoundSideGamesKey);
        }

        public Task SetRoundSideGames(IList<CasualPlaySideGameDetail> sideGames) => InsertOrClear(RoundScoringCacheKeys.RoundSideGamesKey, sideGames, true);

        public Task<int?> GetCurrentHoleNumber() => GetOrDefault<int?>(RoundScoringCacheKeys.CurrentHoleNumberKey);

        public Task SetCurrentHoleNumber(int? holeNumber) => InsertOrClear(RoundScoringCacheKeys.CurrentHoleNumberKey, holeNumber, true);

        public Task<bool> GetRoundSummaryInit() => GetOrDefault<bool>(RoundScoringCacheKeys.RoundSummaryInitKey);

        public Task SetRoundSummaryInit(bool initStatus) => InsertOrClear(RoundScoringCacheKeys.RoundSummaryInitKey, initStatus, true);

        public Task<DateTime> GetRefreshTime() => GetOrDefault<DateTime>(RoundScoringCacheKeys.RefreshTimeKey);

        /// <summary>
        /// Stamps the current UTC time as the last refresh.
        /// </summary>
        public Task SetRefreshTime() => InsertOrClear(RoundScoringCacheKeys.RefreshTimeKey, DateTime.UtcNow);

        public Task<DateTime> GetRoundMigrationTime() => GetOrDefault<DateTime>(RoundScoringCacheKeys.RoundMigrationTimeKey);

        /// <summary>
        /// Stamps the current UTC time as the start of a round migration.
        /// </summary>
        public Task SetRoundMigrationTime() => InsertOrClear(RoundScoringCacheKeys.RoundMigrationTimeKey, DateTime.UtcNow);
    }
}
