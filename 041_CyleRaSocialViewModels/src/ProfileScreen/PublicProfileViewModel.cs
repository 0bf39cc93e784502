using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Model;
using Cylera.Social.Services;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen.Util;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
	/// <remarks>
	/// Interface for viewing a user profile that is not associated with the current user
	/// </remarks>
	public class PublicProfileViewModel : BaseProfileViewModel<SocialProfile>,
	                                      IPublicProfileViewModel
	{
		/// <summary>
		/// The same manager instance also reaches the base class as baseProfileViewManager.
		/// </summary>
		protected readonly IPublicUserProfileViewManager profileViewManager;
		protected readonly IAuthenticationService authenticationService;
		protected readonly ISocialProfileService socialProfileService;
        protected readonly ISocialGeneralProviderService generalProviderService;
		/// <summary>
		/// Volatile because ExecuteTask clears it on a thread-pool thread, while
		/// CanDispatchFriendServiceTask reads it from the caller.
		/// </summary>
		protected volatile bool isFetchingProfile;
		
		/// <summary>
		/// Gets the profile id for the current user
		/// </summary>
		public long? CurrentUserProfileId { get; protected set; }
		
		/// <summary>
		/// Gets whether the current profile is associated with the current user
		/// </summary>
		public bool IsCurrentUser => CurrentUserProfileId.HasValue && Profile?.ProfileId != null
                                     && CurrentUserProfileId.Value == Profile.ProfileId;
		
		/// <summary>
		/// Gets whether the current profile is private
		/// </summary>
		public bool IsPrivate => !IsCurrentUser && SocialProfileUtil.IsPrivate(Profile);

		/// <summary>
		/// Gets the average score for the current profile
		/// </summary>
		[SuppressMessage("ReSharper", "UnusedMember.Global")]
		public string AverageScore => SocialProfileUtil.GetAverageScore(Profile);
		
		/// <summary>
		/// Gets the skill level for the current profile
		/// </summary>
		public string SkillLevel => SocialProfileUtil.GetSkillLevel(Profile);
		
		/// <summary>
		/// Gets the golf frequency for the current profile
		/// </summary>
		public string GolfFrequency => SocialProfileUtil.GetGolfFrequency(Profile);
		
		/// <summary>
		/// Gets the play style for the current profile
		/// </summary>
		public string PlayStyle => SocialProfileUtil.GetPlayStyle(Profile);
		
		/// <summary>
		/// Gets whether the skill level is hidden
		/// </summary>
		public bool SkillLevelHidden => !Profile?.SkillLevel.HasValue ?? true;
		
		/// <summary>
		/// Gets whether the golf frequency is hidden
		/// </summary>
		public bool GolfFrequencyHidden => !Profile?.GolfFrequency.HasValue ?? true;
		
		/// <summary>
		/// Gets whether the play style is hidden
		/// </summary>
		public bool PlayStyleHidden => !Profile?.PlayStyle.HasValue ?? true;
		
		/// <summary>
		/// Gets whether the average score is tappable
		/// </summary>
		public bool AverageScoreTappable => Profile?.AverageScore != null;
		
		/// <summary>
		/// Gets whether the friend count stat is tappable
		/// </summary>
		public bool FriendCountTappable => (Profile?.FriendCount ?? 0) > 0;
		
		/// <summary>
		/// Gets whether the rounds played stat is tappable
		/// </summary>
		public bool RoundsPlayedTappable => Profile?.BookingMetrics?.Data?.TotalReservationsBooked > 0;
		
		/// <summary>
		/// Gets the display name for the current profile
		/// </summary>
		public string Name => SocialProfileUtil.GetName(Profile);
		
		/// <summary>
		/// Gets the location for the current profile
		/// </summary>
		public string Location => SocialProfileUtil.GetLocation(Profile?.Location);

		/// <summary>
		/// Gets the friend count for the current profile
		/// </summary>
		public string FriendCount => SocialProfileUtil.GetFriendCount(Profile);
		
		/// <summary>
		/// Gets the total rounds played for the current profile
		/// </summary>
		public string RoundsPlayed => SocialProfileUtil.GetRoundsBooked(Profile);
		
		/// <summary>
		/// Gets the best round scored for the current profile
		/// </summary>
		[SuppressMessage("ReSharper", "UnusedMember.Global")]
		public string BestRoundScored => Resource.DefaultValue;
		
		/// <summary>
		/// Gets whether the current profile is marked as incomplete 
		/// </summary>
		public bool IsProfileIncomplete => SocialProfileUtil.IsProfileIncomplete(Profile);
		
		/// <summary>
		/// Gets the profile footer text
		/// </summary>
		public string FooterText
		{
			get
			{
				// Only the signed-in user is told their own profile is incomplete. Every other
				// case shows no footer.
				if (IsCurrentUser && IsProfileIncomplete) return Resource.YourProfileIsIncomplete;
				return null;
			}
		}

        /// <summary>
        /// Gets if the users subscription is active
        /// </summary>
        public bool IsSubscriptionActive { get; protected set; }

		/// <remarks>
		/// Constructor
		/// </remarks>
		/// <param name="profileViewManager">The profile view manager for public profiles</param>
		/// <param name="authenticationService">Authentication service</param>
		/// <param name="socialProfileService">Service for retrieving social profiles</param>
		public PublicProfileViewModel(IPublicUserProfileViewManager profileViewManager,
		                              IAuthenticationService authenticationService,
		                              ISocialProfileService socialProfileService,
                                      ISocialGeneralProviderService generalProviderService) : base(profileViewManager)
		{
			this.profileViewManager =
				profileViewManager ?? throw new ArgumentNullException(nameof(profileViewManager));
			this.authenticationService =
				authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
			this.socialProfileService =
				socialProfileService ?? throw new ArgumentNullException(nameof(socialProfileService));
            this.generalProviderService =
                generalProviderService ?? throw new ArgumentNullException(nameof(generalProviderService));
        }
		
		/// <summary>
		/// See <see cref="IViewModulator.Initialize"/>
		/// </summary>
		public virtual void Initialize()
		{
			// Subscribes to authentication events so that any change in who is signed in drops the
			// cached own-profile id.
			authenticationService.AuthenticationSuccess += OnAuthSuccess;
			authenticationService.AuthenticationError += OnAuthError;
			authenticationService.LogOutSuccess += OnLogOutSuccess;
		}
		
		/// <summary>
		/// See <see cref="IViewModulator.Dispose"/>
		/// </summary>
		public virtual void Dispose()
		{
			authenticationService.AuthenticationSuccess -= OnAuthSuccess;
			authenticationService.AuthenticationError -= OnAuthError;
			authenticationService.LogOutSuccess -= OnLogOutSuccess;
		}
		
		/// <summary>
		/// Clears the current user profile id
		/// </summary>
		protected virtual void ClearCurrentUserProfileId() => CurrentUserProfileId = null;

		#region Authentication Callbacks

		/// <summary>
		/// Handles authentication success events
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event args</param>
		protected virtual void OnAuthSuccess(object sender, AuthenticationSuccessEventArgs e) => ClearCurrentUserProfileId();
		
		/// <summary>
		/// Handles authentication error events
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event args</param>
		protected virtual void OnAuthError(object sender, AuthenticationErrorEventArgs e) => ClearCurrentUserProfileId();
		
		/// <summary>
		/// Handles logout success events
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event args</param>
		protected virtual void OnLogOutSuccess(object sender, LogOutSuccessEventArgs e) => ClearCurrentUserProfileId();
		
		#endregion

		/// <summary>
		/// Determines whether the user is authenticated
		/// </summary>
		/// <returns>A task that represents the async authentication check</returns>
		public override Task<bool> IsAuthenticated() => authenticationService.IsAuthenticated();
		
		#region Profile Management
		
		/// <summary>
		/// Retrieves the social profile for the currently authenticated user
		/// </summary>
		public virtual void GetProfile()
		{
			ExecuteGetProfileTask(() => GetProfileForCurrentUser());
		}
		
		/// <summary>
		/// Retrieves the social profile for the specified profile id
		/// </summary>
		/// <param name="profileId">The profile id</param>
		public virtual void GetProfile(long profileId)
		{
			ExecuteGetProfileTask(() => GetProfileById(profileId));
		}

		/// <summary>
		/// Retrieves the social profile for the specified type and reference
		/// </summary>
		/// <param name="typeId">The reference type</param>
		/// <param name="referenceId">The reference id</param>
		public virtual void GetProfile(int typeId, int referenceId)
		{
			ExecuteGetProfileTask(() => GetProfileByTypeAndReferenceId(typeId, referenceId));
		}
		
		/// <summary>
		/// Reloads the profile
		/// </summary>
		public virtual void ReloadProfile()
		{
			// Reloading needs a loaded profile. It is also skipped if a fetch is already running,
			// because ExecuteGetProfileTask ignores concurrent requests.
			if (Profile == null) return;
			GetProfile(Profile.ProfileId);
		}

		#endregion

		#region Profile Navigation
		
		/// <summary>
		/// Opens the friend list
		/// </summary>
		/// <returns>Whether the action was processed</returns>
		public virtual bool TryOpenFriendList()
		{
			profileViewManager.OnShowFriendListView();
			return true;
		}
		
		/// <summary>
		/// Opens the user scorecard list
		/// </summary>
		/// <returns>Whether the action was processed</returns>
		public virtual bool TryOpenScorecards()
		{
			profileViewManager.OnShowScorecardsView();
			return true;
		}
		
		/// <summary>
		/// Opens the reservation history view
		/// </summary>
		public virtual bool TryOpenReservationHistory()
		{
			profileViewManager.OnShowReservationHistoryView();
			return true;
		}
		
		#endregion

		#region Tasks
		
		/// <summary>
		/// Executes a task to retrieve a social profile
		/// </summary>
		/// <param name="getProfileTask">Callback to generate a get profile task</param>
		protected virtual void ExecuteGetProfileTask(Func<Task> getProfileTask)
		{
			// A second load request during a fetch is dropped, not queued. The flag is reset in
			// the completion of ExecuteTask, whether the load succeeds or fails.
			if (isFetchingProfile) return;
			isFetchingProfile = true;
			
			ExecuteTask(getProfileTask, () =>
			{
				isFetchingProfile = false;
			});
		}

		/// <summary>
		/// Execute a task
		/// </summary>
		/// <param name="getTask">Callback to retrieve a task</param>
		/// <param name="completion">Callback to be finished once the task has completed</param>
		protected virtual void ExecuteTask(Func<Task> getTask, Action completion = null)
		{
			// Runs off the calling thread and is not awaited. Callers learn the outcome only
			// through the view manager callbacks.
			Task.Run(async () =>
			{
				// IsBusy(true) and IsBusy(false) always come in pairs, because every exception is
				// caught before the final steps.
				baseProfileViewManager.IsBusy(this, true);

				try
				{
					bool isAuthenticated = await IsAuthenticated();
					
					if (!isAuthenticated)
					{
						baseProfileViewManager.OnNotAuthenticated();
					}
					else
					{
						// The user's own profile id is fetched once and cached. Auth events clear
						// it, so the next task fetches it again.
						if (!CurrentUserProfileId.HasValue) CurrentUserProfileId =
							await socialProfileService.GetSocialProfileId();
						var task = getTask?.Invoke();
						
						await task;
						// Rethrows a fault recorded on the task, so it reaches the same OnError
						// path as a thrown exception.
						if (task.Exception != null) throw task.Exception;
					}
				}
				catch (Exception e)
				{
					// Errors are passed to the view manager and not rethrown, so completion always
					// runs afterwards.
					baseProfileViewManager.OnError(this, e);
				}
				
				// Flags are cleared before IsBusy(false), so a view reacting to not-busy can start
				// a new task at once.
				completion?.Invoke();
				baseProfileViewManager.IsBusy(this, false);
			});
		}
		
		/// <summary>
		/// Gets the social profile for the currently authenticated user
		/// </summary>
		/// <returns>Async task for retrieving a social profile</returns>
		protected virtual async Task<SocialProfile> GetProfileForCurrentUser()
		{
			// Loads the signed-in user's own profile rather than one picked by id.
			var socialProfile = await socialProfileService.GetSocialProfile(false);
			await PostProcessProfile(socialProfile);
			return socialProfile;
		}
		
		/// <summary>
		/// Gets the social profile for the specified profile id
		/// </summary>
		/// <param name="profileId">The profile id</param>
		/// <returns>Async task for retrieving a social profile</returns>
		protected virtual async Task<SocialProfile> GetProfileById(long profileId)
		{
			var socialProfile = await socialProfileService.GetSocialProfileById(profileId);
			await PostProcessProfile(socialProfile);
			return socialProfile;
		}
		
		/// <summary>
		/// Gets the social profile for the specified type and reference
		/// </summary>
		/// <param name="typeId">The reference type</param>
		/// <param name="referenceId">The reference id</param>
		/// <returns>Async task for retrieving a social profile</returns>
		protected virtual async Task<SocialProfile> GetProfileByTypeAndReferenceId(int typeId, int referenceId)
		{
			var socialProfile = await socialProfileService.GetSocialProfileByTypeAndReferenceId(typeId, referenceId);
			await PostProcessProfile(socialProfile);
			return socialProfile;
		}

		/// <summary>
		/// Post-process a retrieved social profile
		/// </summary>
		/// <param name="socialProfile">The social profile</param>
		protected virtual async Task PostProcessProfile(SocialProfile socialProfile)
		{
			// Worked out from the new profile because Profile still holds the old one until
			// SetProfile runs. IsCurrentUser would compare against the old profile here.
			bool isCurrentUser = CurrentUserProfileId.HasValue && socialProfile?.ProfileId != null
			                                                   && CurrentUserProfileId.Value ==
			                                                   socialProfile.ProfileId;

            // Set before SetProfile, so observers notified by DidSetProfile see the matching
            // subscription state.
            IsSubscriptionActive = await generalProviderService.IsSubscriptionActiveAsync(socialProfile, isCurrentUser);
			SetProfile(socialProfile);
			// Checked after SetProfile, so IsCurrentUser now reads the new profile.
			if (IsCurrentUser) profileViewManager.OnSocialProfileIsCurrentUser();
		}

		#endregion

		/// <summary>
		/// See <see cref="BaseProfileViewModel{T}.DidSetProfile"/>
		/// </summary>
		protected override void DidSetProfile()
		{
			base.DidSetProfile();
			// Runs after every SetProfile, including reloads after a friend request is accepted.
			profileViewManager.OnSocialProfileReceived(Profile);
		}
	}
}
