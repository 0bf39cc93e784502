/*
 * Keeps a draft CreateSimpleCompetitionRequest together with the user's course, visibility and
 * format choices, checks the draft, and submits it to the competitions service.
 * ResetCompetitionSetup must run first: it builds the default request and choices, and the
 * validators throw UninitializedLocal while Configuration is null. CreateCompetition copies the
 * choices into the request through WillCreateCompetitionAsync (course or host country,
 * searchability and join code, scoring) before sending it, and wraps any failure as
 * FailedCreation. Location lookups for the nearby course and the host country swallow errors and
 * fall back to no course or the device region.
 */
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Social.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Common;
using Microsoft.Maui.Devices.Sensors;
using System.Globalization;
using CyleRa.Compete.Services.GraphApi.Models;

namespace CyleRa.Compete.Services.Competitions.Services
{
    public class CompetitionSetupService: ICompetitionSetupService
    {
        protected ICompetitionsService CompetitionsService { get; }
        protected IDeviceLocationManager DeviceLocationManager { get; }
        protected IGolfCoursesService CourseSearchService { get; }
        protected IObscenityFilterService ObscenityFilterService { get; }

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException naming it.
        /// </summary>
        public CompetitionSetupService(ICompetitionsService competitionsService, IDeviceLocationManager deviceLocationManager, IGolfCoursesService courseSearchService, IObscenityFilterService obscenityFilterService)
        {
            CompetitionsService = competitionsService ?? throw new ArgumentNullException(nameof(competitionsService));
            DeviceLocationManager = deviceLocationManager ?? throw new ArgumentNullException(nameof(deviceLocationManager));
            CourseSearchService = courseSearchService ?? throw new ArgumentNullException(nameof(courseSearchService));
            ObscenityFilterService = obscenityFilterService ?? throw new ArgumentNullException(nameof(obscenityFilterService));
        }

        /// <summary>
        /// The request being edited. It is null until ResetCompetitionSetup runs, and each reset
        /// replaces it rather than clearing it.
        /// </summary>
        public CreateSimpleCompetitionRequest Configuration { get;  protected set; }

        /// <summary>
        /// Only the first course is used when the competition is created.
        /// </summary>
        public IList<GolfCourse> SelectedGolfCourses { get; set; }

        public CompetitionVisibility SelectedVisibility { get; set; }
        
        public GameFormat SelectedGameFormat { get; set; }

        public bool ShowAdvancedSettings { get; set; }

        /// <summary>
        /// Fixed list returned as an already completed task; no service is called.
        /// </summary>
        public Task<IList<PaymentType>> GetSupportedPaymentTypes()
        {
            return Task.FromResult<IList<PaymentType>>(new List<PaymentType>() { PaymentType.None, PaymentType.Stroke });
        }

        public Task<IList<GameFormat>> GetSupportedGameFormats()
        {
            return Task.FromResult<IList<GameFormat>>(new List<GameFormat>(){ GameFormat.Stroke, GameFormat.Stableford });
        }

        /// <summary>
        /// Any exception, from the preparation step or the service call, reaches callers as a
        /// CompetitionSetupException with FailedCreation and the original as its inner exception.
        /// </summary>
        public async Task<CompetitionDetail> CreateCompetition()
        {
            try
            { 
                await WillCreateCompetitionAsync();
                return await CompetitionsService.CreateCompetitionAsync(Configuration);
            }
            catch (Exception e)
            {
                throw new CompetitionSetupException(CompetitionSetupError.FailedCreation, e);
            }
        }

        /// <summary>
        /// Returns every failed rule as one line of text joined with newlines, or an empty string
        /// when all rules pass. For example, no course plus an empty title gives two lines.
        /// courseSelected comes from the caller, not from SelectedGolfCourses.
        /// </summary>
        public async Task<string> ValidateCompetitionSetup(Boolean courseSelected)
        {
            var errors = new List<string>();

            if (Configuration == null)
            {
                throw new CompetitionSetupException(CompetitionSetupError.UninitializedLocal);
            }

            int validationErrors = 0;

            if (!courseSelected)
            {
                errors.Add(TextResource.SetupCompetitionNoCourseErrorMessage);
                validationErrors++;
            }

            if (string.IsNullOrEmpty(Configuration.Title))
            {
                errors.Add(TextResource.SetupCompetitionNameErrorMessage);
                validationErrors++;
            }

            // The title goes to the filter even when the empty-title check above has already
            // failed.
            var obscenityResult = await ObscenityFilterService.EvaluateText(Configuration.Title);
            if (!obscenityResult.Passed)
            {
                errors.Add(TextResource.SetupCompetitionNameObscenityErrorMessage);
                validationErrors++;
            }

            // Capacity must lie within the inclusive range set by the minimum and maximum
            // defaults.
            if (Configuration.Capacity < CompetitionDefaults.MinimumGolferCapacity || Configuration.Capacity > CompetitionDefaults.MaximumGolferCapacity)
            {
                errors.Add(TextResource.SetupCompetitionCapacityErrorMessage);
                validationErrors++;
            }

            // Unlike IsCompetitionSetupValid, this method also requires notes and screens them.
            if (string.IsNullOrEmpty(Configuration.Notes))
            {
                errors.Add(TextResource.SetupCompetitionNotesErrorMessage);
                validationErrors++;
            }

            obscenityResult = await ObscenityFilterService.EvaluateText(Configuration.Notes);
            if (!obscenityResult.Passed)
            {
                errors.Add(TextResource.SetupCompetitionNotesObscenityErrorMessage);
                validationErrors++;
            }

            // A fee is required only when a payment type is chosen; with None, any fee value
            // passes.
            if (Configuration.PaymentType != PaymentType.None && Configuration.EntryFee <= 0)
            {
                errors.Add(TextResource.SetupCompetitionEntryFeeErrorMessage);
                validationErrors++;
            }

            //CompetitionDates are valid by default

            if (errors.Count > 0)
            {
                return string.Join( "\n", errors );
            }

            return string.Empty;
        }

        public void ResetCompetitionSetup()
        {
            // Replaces the draft with fresh defaults and clears the course list. Visibility
            // returns to public and the format to stroke play.
            Configuration = GetDefaultConfiguration();
            SelectedGolfCourses = new List<GolfCourse>();
            SelectedVisibility = CompetitionVisibility.PublicShareable;
            SelectedGameFormat = GameFormat.Stroke;
        }
        
        public async Task ResetGolfCourse()
        {
            // The location and course search finish before the list is replaced. The new list
            // holds the nearest course or is empty.
            GolfCourse nearbyGC = await NearbyGolfCourse();
            
            SelectedGolfCourses = new List<GolfCourse>();
            if (nearbyGC != null)
            {
                SelectedGolfCourses.Add(nearbyGC);
            }
        }

        public void ResetCompetitionTeeMarkers()
        {
            // Needs Configuration to be set, otherwise this throws NullReferenceException.
            Configuration.FemaleTeeMarker = null;
            Configuration.MaleTeeMarker = null;
        }

        /// <summary>
        /// Same checks as ValidateCompetitionSetup except the course and notes rules: the title
        /// must be present and pass the filter, the capacity must be in range, and a fee is needed
        /// when paying.
        /// </summary>
        protected virtual async Task<string> IsCompetitionSetupValid()
        {
            var errors = new List<string>();

            if (Configuration == null)
            {
                throw new CompetitionSetupException(CompetitionSetupError.UninitializedLocal);
            }

            int validationErrors = 0;

            if (string.IsNullOrEmpty(Configuration.Title))
            {
                errors.Add(TextResource.SetupCompetitionNameErrorMessage);
                validationErrors++;
            }

            var obscenityResult = await ObscenityFilterService.EvaluateText(Configuration.Title);
            if (!obscenityResult.Passed)
            {
                errors.Add(TextResource.SetupCompetitionNameObscenityErrorMessage);
                validationErrors++;
            }


            if (Configuration.Capacity < CompetitionDefaults.MinimumGolferCapacity || Configuration.Capacity > CompetitionDefaults.MaximumGolferCapacity)
            {
                errors.Add(TextResource.SetupCompetitionCapacityErrorMessage);
                validationErrors++;
            }

            if (Configuration.PaymentType != PaymentType.None && Configuration.EntryFee <= 0)
            {
                errors.Add(TextResource.SetupCompetitionEntryFeeErrorMessage);
                validationErrors++;
            }

            //CompetitionDates are valid by default

            if (errors.Count > 0)
            {
                return string.Join( "\n", errors );
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the starting request: public search, no payment, full handicap, non-admin invites
        /// allowed, no Stableford scoring, the default cutoffs, and capacity at the maximum.
        /// </summary>
        protected CreateSimpleCompetitionRequest GetDefaultConfiguration()
        {
            var config = new CreateSimpleCompetitionRequest()
            {
                Searchability = CompetitionSearchability.PublicSearchable,
                StartDateTimeUtc = DateTimeUtil.RoundDateTimeHour(DateTime.UtcNow),
                EndDateTimeUtc = DateTimeUtil.SetTimeToMidNight(DateTime.Now.ToLocalTime()).ToUniversalTime(),
                PaymentType = PaymentType.None,
                AllowNonAdminInvites = true,
                StablefordScoring = false,
                HandicapPercentage = 100,
                EntryCutoffMinutes = (short)CompetitionDefaults.EntryCutoffMinutes,
                SubmissionCutoffMinutes = (short)CompetitionDefaults.SubmitCutoffMinutes,
                Capacity = (short)CompetitionDefaults.MaximumGolferCapacity
            };

            // Enforces a minimum length. When the local-midnight end falls less than
            // CompetitionShortSpanHours after the rounded start, or before it, the end becomes the
            // start plus that many hours.
            if (config.EndDateTimeUtc - config.StartDateTimeUtc < new TimeSpan(CompetitionDefaults.CompetitionShortSpanHours, 0, 0))
            {
                config.EndDateTimeUtc = config.StartDateTimeUtc.AddHours(CompetitionDefaults.CompetitionShortSpanHours);
            }

            return config;
        }
        
        protected virtual async Task WillCreateCompetitionAsync()
        {
            // Null-safe chain: a null list, an empty list or a course without an ID all fall
            // through to the host-country branch.
            int? golfCourseId = SelectedGolfCourses?.FirstOrDefault()?.CourseId;

            if (golfCourseId != null)
            {
                Configuration.GolfCourseId = golfCourseId;
            }
            else
            {
                // Starts from the device region's two-letter code, so a country is set even
                // without a location.
                string countryCode = RegionInfo.CurrentRegion.TwoLetterISORegionName;

                LocationData location = null;

                Placemark placemark = null;
                try
                {
                    // Any location failure is swallowed and treated as no location.
                    location = await Bootstrapping.Locator.Get<IDeviceLocationManager>().RequestLocation();
                }
                catch (Exception e)
                {
                    location = null;
                }

                if (location != null)
                {
                    placemark = await LocationManagerUtil.GetReverseGeocodingAsync(location.Coordinate.Latitude, location.Coordinate.Longitude);
                    // A placemark country code overrides the region code; a failed geocode keeps
                    // the region code.
                    countryCode = placemark?.CountryCode ?? countryCode;
                }

                Configuration.HostCountry = countryCode;
            }

            // Only the two listed visibilities change searchability and the join code. Any other
            // value leaves what the request already holds.
            switch (SelectedVisibility)
            {
                 case CompetitionVisibility.PublicShareable:
                {
                    Configuration.Searchability = CompetitionSearchability.PublicSearchable;
                    Configuration.JoinCode = null;
                }
                break;
                case CompetitionVisibility.PrivateEmaiable:
                {
                    Configuration.Searchability = CompetitionSearchability.ByJoinCodeOrInvite;
                    // A new code is generated on every call, so retrying creation gives a
                    // different join code.
                    Configuration.JoinCode = new JoinCodeGenerator().GenerateJoinCode();
                }
                break;
            }

            // Scoring follows the format each time, overwriting the default false.
            if (SelectedGameFormat == GameFormat.Stableford)
            {
                Configuration.StablefordScoring = true;
            }
            else
            {
                Configuration.StablefordScoring = false;
            }
        }

        protected virtual async Task<GolfCourse> NearbyGolfCourse()
        {
            LocationData location = null;

            try
            {
                // Errors from the location request are ignored, leaving location null and the
                // result null.
                location = await DeviceLocationManager.RequestLocation();
            }
            catch(Exception e)
            {
            }

            if(location != null)
            {
                // Asks for one record on the first page, then takes the course data of the first
                // distance-sorted result. The steps after the search may each yield null.
                NearbyCourseSearch query = new NearbyCourseSearch()
                {
                    Latitude = location.Coordinate.Latitude,
                    Longitude = location.Coordinate.Longitude,
                    Page = 1,
                    RecordsPerPage = 1
                };

                return (await CourseSearchService.SearchGolfCoursesAsync(query))
                    .GetDistanceSortResults()
                    ?.FirstOrDefault()
                    ?.Data;
            }

            return null;
        }
    }
}
