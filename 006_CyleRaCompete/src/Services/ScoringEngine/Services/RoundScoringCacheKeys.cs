/*
 * String keys for round scoring cache entries, each equal to its own constant name. Because they
 * are literal constants, changing a value changes which stored entry a key reaches. System is
 * imported for the Obsolete attribute.
 */
using System;

namespace CyleRa.Compete.Services.ScoringEngine.Services
{
    public static class RoundScoringCacheKeys
    {
        public const string CacheVersionKey = "CacheVersionKey";
        public const string GolfOutingRoundKey = "GolfOutingRoundKey";
        public const string GolfOutingKey = "GolfOutingKey";
        public const string TeeGroupsKey = "TeeGroupsKey";

        public const string UserRoundIdKey = "UserRoundIdKey";

        public const string RoundCompetitionKey = "RoundCompetitionKey";
        public const string RoundGolfCourseKey = "RoundGolfCourseKey";
        public const string RoundHoleFeaturesKey = "RoundHoleFeaturesKey";
        public const string RoundSideGamesKey = "RoundSideGamesKey";

        public const string CurrentHoleNumberKey = "CurrentHoleNumberKey";
        public const string RoundSummaryInitKey = "RoundSummaryInitKey";

        public const string RefreshTimeKey = "RefreshTimeKey";

        public const string RoundMigrationTimeKey = "RoundMigrationTimeKey";

        /// <summary>
        /// Marked Obsolete, so any use of it raises a warning; its message says only older cache
        /// versions hold this key.
        /// </summary>
        [Obsolete("Key present in older cache versions")]
        public const string PlayerRoundKey = "PlayerRoundKey";
    }
}
