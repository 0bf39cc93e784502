/*
 * Pushes the signed-in user's profile and round statistics into a marketing-cloud contact through
 * an ISFMCDataUpdater resolved from Locator. UpdateContactData starts the async path without
 * awaiting it. UpdateContactDataAsync loads the profile once and stops if it is null. Otherwise it
 * runs each update one after another, and the contact key is set before any attribute. Every step
 * catches and reports its own exceptions, so one failing step does not stop the later ones.
 */
#nullable enable
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Services.MarketingCloud
{
    public static class ContactDataUpdater
    {
        /// <summary>
        /// Resolved again on every access rather than cached, so each call sees whatever Locator
        /// holds at that moment.
        /// </summary>
        static ISFMCDataUpdater? ISFMCDataUpdater => Locator.Get<ISFMCDataUpdater>();

        public static void UpdateContactData()
        {
            // Returns to the caller at once; the caller cannot observe completion, and errors only
            // surface through ReportingUtil inside UpdateContactDataAsync.
            Task.Run(UpdateContactDataAsync).ConfigureAwait(false);
        }

        public static async Task UpdateContactDataAsync()
        {
            try
            {
                var profile = await GetUserProfileAsync();
                // A missing profile skips every update, including the ones that do not read the
                // profile (advertising id, scores, round counts and timestamps).
                if (profile is null) return;
                // Runs strictly in sequence; the contact key is written first, then the
                // attributes.
                await UpdateSfmcContactKeyAsync(profile);
                await UpdateAdvertisingIdAsync();
                await UpdateSfmcEmailAsync(profile);
                await UpdateSfmcManualHandicapIndexAsync(profile);
                await UpdateAvg18HoleScoreAsync();
                await UpdateSavedRoundsCountAsync();
                await UpdateLatestRoundTimeStampAsync();
                await UpdateFirstRoundTimeStampAsync();
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex);
            }
        }

        static async Task UpdateAdvertisingIdAsync()
        {
            try
            {
                var idfa = await ISFMCDataUpdater.GetIDFAAsync();
                ISFMCDataUpdater.SetAttribute("AdvertisingId", idfa);
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex);
            }
        }

        static async Task<Cylera.Mobile.Services.Authentication.Models.UserProfile?> GetUserProfileAsync()
        {
            try
            {
                var cyleraAuthenticationService = Locator.Get<IAuthenticationService>();
                if (cyleraAuthenticationService is not null)
                {
                    // Yields null when the authentication service is not registered or the call
                    // throws, which UpdateContactDataAsync treats as "no user".
                    return await cyleraAuthenticationService.GetUserProfileAsync(false);

                }
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex);
            }

            return null;
        }

        static Task UpdateSfmcContactKeyAsync(Cylera.Mobile.Services.Authentication.Models.UserProfile? profile)
        {
            try
            {
                // A null or empty Guid leaves the contact key untouched rather than clearing it.
                if (!string.IsNullOrEmpty(profile?.Guid))
                {
                    ISFMCDataUpdater.SetContactKey(profile.Guid);
                }
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex);
            }

            return Task.CompletedTask;
        }

        static Task UpdateSfmcEmailAsync(Cylera.Mobile.Services.Authentication.Models.UserProfile? profile)
        {
            try
            {
                // A null or empty address is not sent, so any address already stored is left in
                // place.
                if (!string.IsNullOrEmpty(profile?.EmailAddress))
                {
                    ISFMCDataUpdater.SetAttribute("EmailAddress", profile.EmailAddress);
                }
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex);
            }

            return Task.CompletedTask;
        }

        static Task UpdateSfmcManualHandicapIndexAsync(Cylera.Mobile.Services.Authentication.Models.UserProfile? profile)
        {
            try
            {
                if (profile != null)
                {
                    // Sent only when the profile carries a handicap; an absent handicap does not
                    // clear the attribute.
                    if (profile.Handicap.HasValue)
                    {
                        ISFMCDataUpdater.SetAttribute("ManualHandicapIndex", profile.Handicap.Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex);
            }

            return Task.CompletedTask;
        }

        static async Task UpdateAvg18HoleScoreAsync()
        {
            try
            {
                var scoreService = Locator.Get<IPlayerRoundStatsService>();
                // Each round-based step resolves its service itself and quietly skips when it is
                // not registered.
                if (scoreService is null) return;

                var roundStats = await scoreService.GetPlayerRoundStatisticsAsync(18);
                if (roundStats is not null)
                {
                    // Only the unrounded lifetime average gross strokes is sent; a missing
                    // averages block or value skips the attribute.
                    if (roundStats.RoundLifetimeAverages?.AverageGrossStrokesUnRounded != null)
                    {
                        ISFMCDataUpdater.SetAttribute("Avg18HoleScore", roundStats.RoundLifetimeAverages.AverageGrossStrokesUnRounded.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex);
            }
        }

        static async Task UpdateSavedRoundsCountAsync()
        {
            try
            {
                var roundService = Locator.Get<IPlayerRoundsService>();
                if (roundService is null) return;

                var roundsCount = await roundService.GetPlayerRoundsAsync(0, 1, true);
                if (roundsCount is not null)
                {
                    // Only TotalRecords is read from this response, so the single requested item
                    // is not used here.
                    if (roundsCount.TotalRecords != null)
                    {
                        ISFMCDataUpdater.SetAttribute("SavedRoundsCount", roundsCount.TotalRecords.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex);
            }
        }

        static async Task UpdateLatestRoundTimeStampAsync()
        {
            try
            {
                var roundService = Locator.Get<IPlayerRoundsService>();
                if (roundService is null) return;

                var roundsCount = await roundService.GetPlayerRoundsAsync(0, 1, true);
                // The first item of this page is taken as the latest round, so the result depends
                // on the order in which the service returns rounds.
                var latestRound = roundsCount?.Items?.FirstOrDefault()?.TeeTimeUtc;
                if (latestRound != null)
                {
                    ISFMCDataUpdater.SetAttribute("LatestRoundTimeStamp", latestRound.ToString());
                }
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex);
            }
        }

        static async Task UpdateFirstRoundTimeStampAsync()
        {
            try
            {
                var roundService = Locator.Get<IPlayerRoundsService>();
                if (roundService is null) return;

                var roundsCount = await roundService.GetPlayerRoundsAsync(0, 1, true);
                var latestRound = roundsCount?.Items?.FirstOrDefault()?.TeeTimeUtc;
                // No first item means no rounds, so the second request is skipped.
                if (latestRound == null) return;

                // Requests the last page, whose first item is taken as the earliest round; for
                // example, with TotalPages 5 the page index passed is 4.
                var lastRoundsPage = await roundService.GetPlayerRoundsAsync(roundsCount.TotalPages - 1, 1, true);
                var firstRound = lastRoundsPage?.Items?.FirstOrDefault()?.TeeTimeUtc;
                if (firstRound != null)
                {
                    ISFMCDataUpdater.SetAttribute("FirstRoundTimeStamp", firstRound.ToString());
                }
            }
            catch (Exception ex)
            {
                ReportingUtil.ReportException(ex);
            }
        }
    }
}
