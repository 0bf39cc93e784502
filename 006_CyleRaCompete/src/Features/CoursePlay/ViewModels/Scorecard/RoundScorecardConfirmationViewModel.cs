/*
 * Decides, for the signed-in user's round in a golf outing, whether the scorecard confirmation
 * screen should offer posting the score to a linked handicap provider. InitializeAsync finds the
 * user's player round and checks the feature flag and whether the round was already scored in the
 * first enabled provider. It then checks the course, the golfer's access, the golfer's gender and
 * the tee marker before enabling the post-score button. ReloadView later re-queries the
 * scored-in-provider state and toggles that button. GetScoredInProvider reads OutingRoundDetail,
 * so InitializeAsync has to set it first, and all UI changes go through the view manager on the UI
 * thread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.GraphApi.Services;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Authentication.Models;
using GPAProvider = CyleRa.Services.Graph.Abstractions.V2.Models.GPA.GPAProvider;
using GolferGender = CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common.Gender;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard
{
	public class RoundScorecardConfirmationViewModel : BaseViewModel
	{
		private IRoundScorecardConfirmationViewManager ViewManager { get; set; }

		private GolfOutingRoundDetail OutingRoundDetail { get; set; }

		public PlayerRoundDetail PlayerRound { get; protected set; }

		public bool ScoredInProvider { get; set; }

		/// <summary>
		/// Stays MALE unless golfer details are fetched, and is matched against the tee marker's
		/// ratings by gender.
		/// </summary>
		public TeeMarkerGender Gender { get; set; } = TeeMarkerGender.MALE;

		public RoundScorecardConfirmationViewModel(IRoundScorecardConfirmationViewManager viewManager) : base(viewManager)
		{
			ViewManager = viewManager;
		}

		public virtual async Task InitializeAsync(
			GolfOutingRoundDetail outingRoundDetail)
		{
			IsLoading = true;
			try
			{
				if (outingRoundDetail == null)
					return;

				var authService = Locator.Get<IAuthenticationService>();
				UserProfile userProfile = await authService.GetUserProfileAsync();
				// A malformed profile GUID throws here and is swallowed by the empty catch, which
				// abandons the remaining checks.
				var userGuid = new Guid(userProfile.Guid);
				var playerRound = outingRoundDetail.PlayerRounds.FirstOrDefault(x =>
					x.PlayerCustomerId == userGuid);
				if (playerRound == null)
				{
					// When the user has no round in this outing, only the scorecard button is set
					// and OutingRoundDetail and PlayerRound stay unset.
					ViewManager.SetScorecardBtn();
					return;
				}
				OutingRoundDetail = outingRoundDetail;
				PlayerRound = playerRound;
				var scoredInProviderTask = GetScoredInProvider();
				var isLinkedHandicapEnabledTask = LinkedHandicapUtil.IsLinkedHandicapEnabled();
				// Both lookups run concurrently, and the scored-in-provider result is stored only
				// when the feature is enabled.
				await Task.WhenAll(scoredInProviderTask, isLinkedHandicapEnabledTask);
				if (!isLinkedHandicapEnabledTask.Result)
					return;
				ScoredInProvider = scoredInProviderTask.Result;
				var api = Locator.Get<ILinkedHandicapService>();
				GPAProvider provider = await GetProviderAsync();
				if (provider == null)
					return;
				ThreadingUtil.RunOnUiThread(() => { ViewManager.UpdateUi(); });
				if (ScoredInProvider)
					return;
				// The course's provider list must contain the enabled provider's name, ignoring
				// case; a null list yields null, which the following check treats as no match.
				var markerWithProvider = playerRound.GolfCourse.GPAProviders?.Any(x =>
					x.ProviderName.Equals(provider.Name, StringComparison.OrdinalIgnoreCase));
				if (markerWithProvider != true)
					return;
				var golferInProviderDetails = await api.GetCustomerHandicapAccessStatusAsync(provider.Name);
				if (golferInProviderDetails == null || golferInProviderDetails.AccessStatus != AccessStatus.ACTIVE)
					return;
				var golferDetails =
					await api.GetGolferDetailAsync(provider.Name, golferInProviderDetails.GolferId);
				// Any gender other than MALE selects FEMALE tee ratings.
				Gender = golferDetails.Gender == GolferGender.MALE ? TeeMarkerGender.MALE : TeeMarkerGender.FEMALE;
				var golfCourse = await Locator.Get<IGolfCoursesService>()
					.GetGolfCourseDetailAsync(playerRound.GolfCourseId);
				// True only for the marker the player used, matched by exact name, when it lists
				// the provider and has a rating for the golfer's gender. For example, a female
				// golfer on Blue tees needs Blue to list the provider and carry a FEMALE rating.
				var teeMarkerWithProvider = golfCourse.TeeMarkers.Any(marker =>
				{
					if (marker.Name.Equals(playerRound.TeeMarkerInfo.TeeMarker))
					{
						var markerHasProvider = marker.GPAProviders?.Any(markerProvider =>
							markerProvider.ProviderName.Equals(provider.Name, StringComparison.OrdinalIgnoreCase));
						if (markerHasProvider == true)
						{
							var teeMarkerHasGender =
								marker.Ratings?.Any(x => x?.Gender == Gender);
							return teeMarkerHasGender == true;
						}
					}
					return false;
				});
				if (!teeMarkerWithProvider)
					return;
				ThreadingUtil.RunOnUiThread(() =>
				{
					ViewManager.EnableLinkedHandicapPostScoreBtn();
				});
			}
			catch (Exception)
			{
			}
			IsLoading = false;
		}

		/// <summary>
		/// Being async void, callers cannot await it or observe its exceptions. It re-fetches from
		/// the server, so it reflects a score posted after initialization.
		/// </summary>
		public virtual async void ReloadView()
		{
			IsLoading = true;
			ScoredInProvider = await GetScoredInProvider();
			ThreadingUtil.RunOnUiThread(() =>
			{
				ViewManager.UpdateUi();
				if (ScoredInProvider)
				{
					ViewManager.DisableLinkedHandicapPostScoreBtn();
					return;
				}
				ViewManager.EnableLinkedHandicapPostScoreBtn();
			});
			IsLoading = false;
		}

		protected virtual async Task<bool> GetScoredInProvider()
		{
			try
			{
				var isLinkedHandicapEnabled = await LinkedHandicapUtil.IsLinkedHandicapEnabled();
				if (!isLinkedHandicapEnabled)
					return false;
				var authService = Locator.Get<IAuthenticationService>();
				UserProfile userProfile = await authService.GetUserProfileAsync();
				var userGuid = new Guid(userProfile?.Guid ?? string.Empty);
				var golfOutingsService = Locator.Get<IGolfOutingsService>();
				// The outing id comes from the first player round, and missing data falls back to
				// 0 for both ids.
				var outingId =
					OutingRoundDetail?.PlayerRounds?.FirstOrDefault()?.GolfOutingId ?? 0;
				var outingRoundId = OutingRoundDetail?.GolfOutingRoundId ?? 0;
				var golfRound =
					await golfOutingsService.GetGolfOutingRound(outingId, outingRoundId);
				var playerRound = golfRound?.PlayerRounds?.FirstOrDefault(x =>
					x.PlayerCustomerId == userGuid);
				var provider = await GetProviderAsync();
				if (provider == null)
					return false;
				// A null playerRound throws here, and the catch reports it and returns false.
				return playerRound.ScoredInProvider?.ProviderName?.Equals(provider.Name, StringComparison.OrdinalIgnoreCase) == true;
			}
			catch (Exception exec)
			{
				ReportingUtil.ReportException(exec, "Exception in RoundScorecardViewModel.GetScoredInProvider");
				return false;
			}
		}

		/// <summary>
		/// The first provider flagged enabled is used. Exceptions and empty or null lists all give
		/// null, which callers treat as no linked handicap.
		/// </summary>
		private async Task<GPAProvider> GetProviderAsync()
		{
			try
			{
				var providers = await Locator.Get<ILinkedHandicapService>().GetProviderListAsync();
				return providers?.FirstOrDefault(x => x.IsEnabled);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
