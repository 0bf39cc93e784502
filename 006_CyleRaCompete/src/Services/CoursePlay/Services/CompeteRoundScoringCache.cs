/*
 * Persists round-scoring settings in a secure blob cache under keys scoped to the signed-in user.
 * The GetCacheKey override builds the stored key from the current profile's Guid, and the settings
 * getter and setter pass one fixed key to the base class's GetOrDefault and InsertOrClear.
 */
using Akavache;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Services;
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.CoursePlay.Services
{
    public class CompeteRoundScoringCache : RoundScoringCache, ICompeteRoundScoringCache
    {
        private const string RoundScoringSettingsKey = nameof(RoundScoringSettingsKey);


        public IAuthenticationService AuthService { get; }


        public CompeteRoundScoringCache(ISecureBlobCache secureCache, IAuthenticationService authService) : base(secureCache)
        {
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
        }


        /// <summary>
        /// Example: a profile Guid of abc and the key RoundScoringSettingsKey give
        /// abc_RoundScoringSettingsKey; when no profile is returned, every caller shares
        /// Guest_RoundScoringSettingsKey.
        /// </summary>
        protected override async Task<string> GetCacheKey(string key)
        {
            var username = (await AuthService.GetUserProfileAsync(false))?.Guid ?? "Guest";
            return $"{username}_{key}";
        }


        public async Task<RoundSettings> GetRoundSettings()
        {
            return await GetOrDefault<RoundSettings>(RoundScoringSettingsKey);
        }

        public async Task SetRoundSettings(RoundSettings settings)
        {
            await InsertOrClear(RoundScoringSettingsKey, settings, true);
        }
    }
}
