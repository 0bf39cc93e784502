/*
 * Decides whether the linked-handicap feature is on for the user's country, keeping that answer in
 * static state for twenty minutes, and wraps a linked handicap service for provider lookup, golfer
 * access, revision history, score posting and golfer details. Most helpers fill a missing provider
 * with the first enabled one from the service's list. Some also fill a missing golfer ID from the
 * customer's access status, then return null or do nothing if either is still missing.
 * CanPostRound chains these lookups with course and tee-marker data to decide whether a round can
 * be posted. Services are resolved through Locator on every call.
 */
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Services;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using Microsoft.Maui.Devices.Sensors;
using System;
using System.Linq;
using System.Threading.Tasks;
using GPAProvider = CyleRa.Services.Graph.Abstractions.V2.Models.GPA.GPAProvider;

namespace CyleRa.Compete.Features.HandicapLinking;

public static class LinkedHandicapUtil
{
    /// <summary>
    /// Cached result shared by every caller; it stays null until the first check finishes, and a
    /// false result is cached just like a true one.
    /// </summary>
    static bool? IsEnabled { get; set; }

    /// <summary>
    /// Local time of the last check; together with IsEnabled it decides whether the cache is still
    /// fresh.
    /// </summary>
    static DateTime? LastChecked { get; set; }

    /// <summary>
    /// This method checks whether the feature has been enabled for a given or the current country.
    /// If no country has been provided, it fetches the current region/country of use from the device.
    /// In all cases, it ends up checking against the set of enabled regions that has been fetched via remote configs endpoint.
    /// </summary>
    /// <param name="placemark">Object containing country information of the user. Optional.</param>
    /// <returns>A bool indicating whether the feature should be enabled or disabled.</returns>
    public static async Task<bool> IsLinkedHandicapEnabled(Placemark placemark = null)
    {
        // A cache hit needs both values set and under 20 minutes elapsed, e.g. checked at 10:00, a
        // call at 10:19 returns the cached value while one at 10:20 fetches again. On a hit a
        // passed placemark is ignored.
        if (IsEnabled != null && LastChecked != null && (DateTime.Now).Subtract((DateTime)LastChecked).TotalMinutes < 20)
            return (bool)IsEnabled;

        var remoteConfigSvc = Locator.Get<IRemoteConfigService>();
        // The config request is started before any await so it runs alongside the reverse
        // geocoding below.
        var configTask = remoteConfigSvc.GetLinkedHandicapConfigAsync();

        if (placemark == null)
        {
            var placemarkTask = LocationManagerUtil.GetReverseGeocodingAsync(new System.Threading.CancellationTokenSource());
            await Task.WhenAll(configTask, placemarkTask);
            placemark = placemarkTask.Result;
        }
        else
        {
            await configTask;
        }

        var config = configTask.Result;
        // A missing config or placemark falls through to false, and that false is cached for the
        // next 20 minutes.
        if (config != null && placemark != null)
        {
            // The country code must appear exactly in the region list; a null Regions list counts
            // as disabled.
            if (config.Regions?.Contains(placemark?.CountryCode) ?? false)
            {
                IsEnabled = true;
                LastChecked = DateTime.Now;
                return (bool)IsEnabled;
            }
        }

        IsEnabled = false;
        LastChecked = DateTime.Now;
        return (bool)IsEnabled;
    }

    public static async Task<string> GetHandicapLabelAsync(bool useLongformLabel = false)
    {
        // Both tasks are started before awaiting; the config is requested here as well as inside
        // IsLinkedHandicapEnabled when its cache has expired.
        var isEnabledTask = IsLinkedHandicapEnabled();

        var remoteConfigSvc = Locator.Get<IRemoteConfigService>();
        var configTask = remoteConfigSvc.GetLinkedHandicapConfigAsync();

        await Task.WhenAll(isEnabledTask, configTask);
        var enabled = isEnabledTask.Result;
        var label = configTask.Result?.Label ?? "Strokes";

        // When enabled, the config label is ignored; when disabled, the config label is used, or
        // "Strokes" if the config or its label is null.
        return enabled ? (useLongformLabel ? "Handicap Index®" : "H.I.™") : label;
    }

    public static async Task<AccessGolfer> GetCustomerAccessGolferAsync(GPAProvider provider = null)
    {
        // Any exception from the provider lookup or the access-status call is swallowed and
        // returned as null, the same result as having no enabled provider.
        try
        {
            var linkedHandicapService = Locator.Get<ILinkedHandicapService>();

            if (provider == null)
            {
                provider = await GetFirstEnabledProviderAsync();

                if (provider == null)
                {
                    return null;
                }
            }

            return await linkedHandicapService.GetCustomerHandicapAccessStatusAsync(provider.Name);
        }
        catch (Exception)
        {
            return null;
        }
    }
    public static async Task<GPAProvider> GetFirstEnabledProviderAsync()
    {
        var linkedHandicapService = Locator.Get<ILinkedHandicapService>();

        var providerList = await linkedHandicapService.GetProviderListAsync();

        // The order of the service's list decides which provider wins; a null list gives null.
        return providerList?.FirstOrDefault(x => x.IsEnabled);
    }

    public static async Task<HandicapHistory> GetHandicapRevisionHistory(
        string golferID = null,
        HandicapHistoryRequest request = null,
        GPAProvider provider = null)
    {
        // The provider may still be null here; that is only checked after the golfer lookup, which
        // then tries the provider lookup again itself.
        if (provider == null)
        {
            provider = await GetFirstEnabledProviderAsync();
        }

        if (string.IsNullOrWhiteSpace(golferID))
        {
            var golfer = await GetCustomerAccessGolferAsync(provider);
            golferID = golfer?.GolferId;
        }

        if (provider == null || golferID == null)
        {
            return null;
        }

        if (request == null)
        {
            // Default request covers the last 365 days up to now, at most six revisions, hidden
            // ones included.
            request = new HandicapHistoryRequest() 
            {
                StartDate = DateTime.Now - TimeSpan.FromDays(365),
                EndDate = DateTime.Now,
                RevisionCount = 6,
                IncludeHidden = true
            };
        }
        
        return await Locator.Get<ILinkedHandicapService>().GetHandicapHistory(provider.Name, golferID, request);
    }

    public static async Task PostScoresAsync(GolferPostScoresRequest request, string golferID = null, GPAProvider provider = null)
    {
        if (provider == null)
        {
            provider = await GetFirstEnabledProviderAsync();
        }

        if (string.IsNullOrWhiteSpace(golferID))
        {
            var golfer = await GetCustomerAccessGolferAsync(provider);
            golferID = golfer?.GolferId;
        }

        // Returns without posting and without any error, so the caller cannot tell that nothing
        // was sent.
        if (provider == null || golferID == null)
        {
            return;
        }

        await Locator.Get<ILinkedHandicapService>().PostScoresAsync(provider.Name, golferID, request);
    }

    /// <summary>
    /// Extension method that returns true only if each check passes in turn: feature enabled, an
    /// enabled provider exists, the customer's access is Linked, the round's course lists that
    /// provider, and a matching tee marker has a rating for the golfer's gender. Unlike the other
    /// helpers it catches no exceptions.
    /// </summary>
    public static async Task<bool> CanPostRound(this PlayerRoundDetail playerRound)
    {
        if (playerRound == null)
            return false;

        bool enabled = await LinkedHandicapUtil.IsLinkedHandicapEnabled();
        if (!enabled)
            return false;

        var linkedHandicapService = Locator.Get<ILinkedHandicapService>();
        var providerList = await linkedHandicapService.GetProviderListAsync();
        var provider = providerList?.FirstOrDefault(x => x.IsEnabled);
        if (provider == null)
            return false;

        var accessGolfer = await linkedHandicapService.GetCustomerHandicapAccessStatusAsync(provider.Name);
        bool hasAccess = (accessGolfer?.AccessStatus == AccessStatus.Linked);
        if (!hasAccess)
            return false;

        // Provider names are compared ignoring case; playerRound.GolfCourse must be non-null here.
        bool providerOnGolfCourse = playerRound.GolfCourse.GPAProviders?.Any(x => x.ProviderName.Equals(provider.Name, StringComparison.OrdinalIgnoreCase)) ?? false;
        if (!providerOnGolfCourse)
            return false;

        var gpaGolfer = await linkedHandicapService.GetGolferDetailAsync(provider.Name, accessGolfer.GolferId);
        // Any gender other than Men is matched against Female tee ratings.
        var gender = gpaGolfer.Gender == Gender.Men ? TeeMarkerGender.Male : TeeMarkerGender.Female;

        // Tee markers are read from a course detail fetched by the round's GolfCourseId, not from
        // playerRound.GolfCourse.
        var golfCourse = await Locator.Get<IGolfCoursesService>().GetGolfCourseDetailAsync(playerRound.GolfCourseId, false);

        // The tee marker name is compared case-sensitively, unlike the provider names beside it.
        bool hasTeeRating = golfCourse.TeeMarkers.Any(marker =>
            marker.Name.Equals(playerRound.TeeMarkerInfo.TeeMarker)
            && (marker.GPAProviders?.Any(markerProvider => markerProvider.ProviderName.Equals(provider.Name, StringComparison.OrdinalIgnoreCase)) ?? false)
            && (marker.Ratings?.Any(x => x?.Gender == gender) ?? false)
        );
        if (!hasTeeRating) 
            return false;

        return true;
    }

    public static async Task<GolferDetail> GetGolferDetailAsync(string golferID, GPAProvider provider = null)
    {
        try
        {
            var linkedHandicapService = Locator.Get<ILinkedHandicapService>();

            // The golfer ID is passed through as given; only the provider is filled in, and any
            // exception becomes null.
            if (provider == null)
            {
                provider = await GetFirstEnabledProviderAsync();

                if (provider == null)
                {
                    return null;
                }
            }

            return await linkedHandicapService.GetGolferDetailAsync(provider.Name, golferID);
        }
        catch (Exception)
        {
            return null;
        }   
    }
}
