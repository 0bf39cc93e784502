using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Model;
using Cylera.Social.Services;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen.Util;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
	/// <remarks>
	/// Interface for facilitating friend actions on public user profiles
	/// </remarks>
	public class PublicProfileActionViewModel : PublicProfileViewModel
	{
		/// <summary>
		/// Set only while a friend-service call waits for its event. Completing the call sets it
		/// back to null.
		/// </summary>
		protected readonly IPublicUserProfileActionViewManager profileActionViewManager;
		protected readonly IFriendRequestService friendRequestService;
		/// <summary>
		/// Volatile because ExecuteTask clears it on a thread-pool thread while the UI thread reads
		/// it.
		/// </summary>
		protected volatile bool isExecutingFriendServiceTask;
		/// <summary>
		/// Completed by the service event handlers, not by the service call itself. The service
		/// methods report their outcome only through events.
		/// </summary>
		protected TaskCompletionSource<object> friendServiceTaskSource;
		
		/// <summary>
		/// Gets the relationship type for the current friend
		/// </summary>
		public ProfileRelationshipType Relationship => SocialProfileUtil.GetRelationship(Profile);
		
		/// <summary>
		/// Gets the profile action button visibility
		/// </summary>
		public bool ProfileActionVisible
		{
			// The signed-in user always sees the button, because for them it opens their own
			// profile for editing.
			get
			{
				if (IsCurrentUser) return true;
				if (Relationship == ProfileRelationshipType.Friend) return false;
				// A non-friend who does not accept requests gets no button, since Send would have
				// nothing to act on.
				if (!SocialProfileUtil.AcceptsFriendRequests(Profile)) return false;
				
				return true; 
			}
		}
		
		/// <summary>
		/// Gets whether the profile action is enabled
		/// </summary>
		public bool ProfileActionEnabled 
		{
			get
			{
				if (IsCurrentUser) return true;
				// Only an outgoing pending request disables the button. An incoming request stays
				// enabled so the user can accept it.
				if (Relationship == ProfileRelationshipType.PendingInviteeConfirmation) return false; 
				return true;
			}
		}
		
		/// <summary>
		/// Gets the text for the profile action
		/// </summary>
		public string ProfileActionText
		{
			get
			{
				if (IsCurrentUser) return Resource.EditMyProfile;
				
				switch (Relationship)
				{
					case ProfileRelationshipType.None: return Resource.SendRequest;
					case ProfileRelationshipType.Friend: return Resource.RemoveFriend;
					case ProfileRelationshipType.PendingInviteeConfirmation: return Resource.RequestPending;
					case ProfileRelationshipType.PendingIncoming: return Resource.AcceptRequest;
					// Any relationship value not listed here gives null text.
					default: return null;
				}
			}
		}
		
		/// <summary>
		/// Gets the profile actions for the profile action button's popover menu
		/// </summary>
		public IList<PublicProfileAction> MenuProfileActions
		{
			get
			{
				var actions = new List<PublicProfileAction>();
				
				if (!IsCurrentUser && Relationship == ProfileRelationshipType.Friend)
				{
					actions.Add(new PublicProfileAction()
					{
						ActionType = ProfileActionType.Destructive,
						TitleText = Resource.RemoveFriend,
						OnClick = RemoveFriend
					});
				}
				
				// Returns null rather than an empty list when there are no actions, so callers
				// test for null to hide the menu.
				return actions.Count > 0 ? actions : null;
			}
		}
		
		/// <remarks>
		/// Constructor
		/// </remarks>
		/// <param name="profileActionViewManager">The view manager for profile actions</param>
		/// <param name="authenticationService">Authentication service</param>
		/// <param name="socialProfileService">Service for retrieving social profiles</param>
		/// <param name="friendRequestService">Service for friend requests</param>
		public PublicProfileActionViewModel(IPublicUserProfileActionViewManager profileActionViewManager,
			IAuthenticationService authenticationService,
			ISocialProfileService socialProfileService,
			IFriendRequestService friendRequestService,
			ISocialGeneralProviderService generalProviderService)
			: base(profileActionViewManager, authenticationService, socialProfileService, generalProviderService)
		{
			this.profileActionViewManager =
				profileActionViewManager ?? throw new ArgumentNullException(nameof(profileActionViewManager));
			this.friendRequestService =
				friendRequestService ?? throw new ArgumentNullException(nameof(friendRequestService));
		}
		
		/// <summary>
		/// See <see cref="IViewModulator.Initialize"/>
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			
			// Every instance hears every response from the shared service. The handlers use
			// IsFriendServiceTaskActive to ignore events this instance did not ask for.
			friendRequestService.DeleteFriendResponse += OnDeleteFriendResponse;
			friendRequestService.FriendRequestResponse += OnFriendRequestResponse;
			friendRequestService.UserNotAuthenticatedError += OnUserNotAuthenticated;
			friendRequestService.Error += OnFriendRequestResponseError;
		}
		
		/// <summary>
		/// See <see cref="IViewModulator.Dispose"/>
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			
			friendRequestService.DeleteFriendResponse -= OnDeleteFriendResponse;
			friendRequestService.FriendRequestResponse -= OnFriendRequestResponse;
			friendRequestService.UserNotAuthenticatedError -= OnUserNotAuthenticated;
			friendRequestService.Error -= OnFriendRequestResponseError;
		}

		#region Friend Service Callbacks
		
		/// <summary>
		/// Handles friend request responses
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="response">The response content</param>
		protected virtual void OnFriendRequestResponse(object sender, FriendRequest response)
		{
			// Ignores a response when this instance has no call waiting.
			if (!IsFriendServiceTaskActive) return;
			
			// Completed before the relationship is updated, so the task's awaiter resumes even if
			// a later step throws.
			CompleteFriendServiceTask(response);

			switch (response.Status)
			{
				case FriendRequestStatus.Pending:
					UpdateRelationshipStatus(ProfileRelationshipType.PendingInviteeConfirmation);
					break;
				case FriendRequestStatus.Rejected:
					UpdateRelationshipStatus(ProfileRelationshipType.None);
					break;
			}
			
			// Only Accepted reloads the whole profile, so friend-only data can appear. Other
			// statuses update the local relationship and just notify the view.
			if (response.Status == FriendRequestStatus.Accepted)
			{
				ReloadProfile();
			}
			else
			{
				profileActionViewManager.OnSocialProfileRelationshipChanged();
			}
		}
		
		/// <summary>
		/// Handles friend requests errors
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">The response error event args</param>
		protected virtual void OnFriendRequestResponseError(object sender, ResponseErrorEventArgs e)
		{
			if (!IsFriendServiceTaskActive) return;
			// The service error is wrapped in FriendRequestException, so the awaiting ExecuteTask
			// reports it through OnError.
			CompleteFriendServiceTask(null, e.Error);
		}

		/// <summary>
		/// Handles delete friend responses
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Event arguments</param>
		protected virtual void OnDeleteFriendResponse(object sender, EventArgs args)
		{
			if (!IsFriendServiceTaskActive) return;
			
			CompleteFriendServiceTask();
			UpdateRelationshipStatus(ProfileRelationshipType.None);
			profileActionViewManager.OnSocialProfileRelationshipChanged();
		}

		/// <summary>
		/// Handles user not authenticated errors
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		protected virtual void OnUserNotAuthenticated(object sender, EventArgs e)
		{
			// An unauthenticated result ends the waiting call with no value before the view is
			// sent to sign-in.
			if (!IsFriendServiceTaskActive) return;
			
			CompleteFriendServiceTask();
			profileViewManager.OnNotAuthenticated();
		}

		#endregion

		#region Friend Service Tasks & Actions

		/// <summary>
		/// Starts a friend service task
		/// </summary>
		/// <returns>The friend service task associated with the start task</returns>
		protected virtual Task StartFriendServiceTask()
		{
			// Only one call is tracked at a time. An older waiting task is cancelled before being
			// replaced, so its awaiter does not hang.
			if (IsFriendServiceTaskActive)
			{
				CompleteFriendServiceTask(cancel: true);
			}

			friendServiceTaskSource = new TaskCompletionSource<object>();
			return friendServiceTaskSource.Task;
		}
		
		/// <summary>
		/// Completes a friend service task
		/// </summary>
		/// <param name="result">Whether the task should complete with result content</param>
		/// <param name="error">Whether the task should complete with an error</param>
		/// <param name="cancel">Whether the task should complete in a canceled state</param>
		protected virtual void CompleteFriendServiceTask(object result = null, Exception error = null, bool cancel = false)
		{
			// Cancel wins over error, and error wins over result. The Try* setters make a second
			// completion of the same source have no effect.
			if (cancel)
			{
				friendServiceTaskSource?.TrySetCanceled();
			}
			else if (error != null)
			{
				friendServiceTaskSource?.TrySetException(new FriendRequestException(error));
			}
			else
			{
				friendServiceTaskSource?.TrySetResult(result);
			}
			
			// Cleared in every branch, so events that arrive later are ignored until the next
			// StartFriendServiceTask.
			friendServiceTaskSource = null;
		}
		
		/// <summary>
		/// Gets whether the friend service task is active
		/// </summary>
		protected virtual bool IsFriendServiceTaskActive => friendServiceTaskSource != null;
		
		/// <summary>
		/// Invokes an action on the profile action
		/// </summary>
		public virtual void InvokeProfileAction()
		{
			// Does nothing while the profile is loading or has no relationship. This applies to
			// the current user too.
			if (!CanDispatchFriendServiceTask()) return;
			
			if (IsCurrentUser)
			{
				profileActionViewManager.OnShowPersonalProfileView();
				return;
			}
			
			switch (Relationship)
			{
				case ProfileRelationshipType.None:
					SendFriendRequest(); 
					break;
				// Removing a friend goes through the popover menu (MenuProfileActions), not the
				// main button.
				case ProfileRelationshipType.Friend:
					break;
				case ProfileRelationshipType.PendingInviteeConfirmation:
					CancelFriendRequest(); 
					break;
				case ProfileRelationshipType.PendingIncoming:
					AcceptFriendRequest(); 
					break;
			}
		}
		
		/// <summary>
		/// Sends a friend request
		/// </summary>
		public virtual void SendFriendRequest()
		{
			if (Relationship != ProfileRelationshipType.None) return; 
			
			// The source is created before the request is sent, so a response event that fires at
			// once still finds an active task.
			ExecuteFriendServiceTask(() =>
			{
				var task = StartFriendServiceTask();
				friendRequestService.SendFriendRequestByProfileId(Profile.ProfileId);
				return task;
			});
		}
		
		/// <summary>
		/// Cancels the outgoing friend request
		/// </summary>
		public virtual void CancelFriendRequest()
		{
			if (Relationship != ProfileRelationshipType.PendingInviteeConfirmation) return; 
			
			// Cancelling sends no request. It only runs an empty task through the busy and
			// authentication flow.
			ExecuteFriendServiceTask(() => Task.Run(() =>
			{
			}));
		}

		/// <summary>
		/// Accepts the incoming friend request
		/// </summary>
		public virtual void AcceptFriendRequest()
		{
			if (Relationship != ProfileRelationshipType.PendingIncoming) return;
			
			ExecuteFriendServiceTask(() =>
			{
				// Blocking on .Result is done inside the Task.Run body of ExecuteTask, not on the
				// caller's thread. If no request exists, the exception it throws is reported
				// through OnError before any source is started.
				var friendRequest = GetPendingFriendRequest().Result;
				var task = StartFriendServiceTask();
				friendRequestService.AcceptFriendRequest(friendRequest.FriendRequestId);
				return task;
			});
		}

		/// <summary>
		/// Rejects the incoming friend request
		/// </summary>
		public virtual void RejectFriendRequest()
		{
			if (Relationship != ProfileRelationshipType.PendingIncoming) return;
			
			ExecuteFriendServiceTask(() =>
			{
				// Fetched before StartFriendServiceTask, so a failed lookup leaves no waiting
				// source behind.
				var friendRequest = GetPendingFriendRequest().Result;
				var task = StartFriendServiceTask();
				friendRequestService.RejectFriendRequest(friendRequest.FriendRequestId);
				return task;
			});
		}

		/// <summary>
		/// Removes the friend
		/// </summary>
		public virtual void RemoveFriend()
		{
			if (Relationship != ProfileRelationshipType.Friend) return;
			
			ExecuteFriendServiceTask(() =>
			{
				var task = StartFriendServiceTask();
				friendRequestService.DeleteFriend(Profile.ProfileId);
				return task;
			});
		}

		/// <summary>
		/// Updates the relationship status
		/// </summary>
		/// <param name="relationshipType">The updated relationship type</param>
		protected virtual void UpdateRelationshipStatus(ProfileRelationshipType relationshipType)
		{
			// A profile without relationship data is left unchanged.
			if (Profile?.Relationship == null) return;
			Profile.Relationship.Type = relationshipType;
		}

		/// <summary>
		/// Executes a friend service task
		/// </summary>
		/// <param name="getFriendServiceTask">Callback to retrieve a friend service task</param>
		protected virtual void ExecuteFriendServiceTask(Func<Task> getFriendServiceTask)
		{
			// Ignores a second action while one is in flight. The flag is cleared only by the
			// completion of ExecuteTask.
			if (!CanDispatchFriendServiceTask() || isExecutingFriendServiceTask) return;
			isExecutingFriendServiceTask = true;
			
			ExecuteTask(getFriendServiceTask, () =>
			{
				isExecutingFriendServiceTask = false;
			});
		}

		/// <summary>
		/// Determines whether a friend service task can be dispatched
		/// </summary>
		protected virtual bool CanDispatchFriendServiceTask() => Profile?.Relationship != null && !isFetchingProfile;
		
		/// <summary>
		/// Gets the the friend request associated with the current pending profile
		/// </summary>
		protected virtual async Task<FriendRequest> GetPendingFriendRequest()
		{
			// The profile id is captured before the await, so a profile replaced during the lookup
			// does not change which request is fetched.
			long profileId = Profile?.ProfileId ?? throw new ArgumentNullException(nameof(Profile));
			var friendRequest = await friendRequestService.GetPendingFriendRequest(profileId);
			
			if (friendRequest == null)
			{
				throw new FriendRequestException("No friend request found");
			}
			
			return friendRequest;
		}
		
		#endregion

		/// <summary>
		/// Defines friend request exceptions
		/// </summary>
		public class FriendRequestException : AggregateException
		{
			/// <remarks>
			/// Constructor
			/// </remarks>
			public FriendRequestException()
			{
				
			}
			
			/// <remarks>
			/// Constructor
			/// </remarks>
			/// <param name="message">The error message</param>
			public FriendRequestException(string message) : base(message)
			{
			}

			/// <remarks>
			/// Constructor.
			/// </remarks>
			/// <param name="innerException">Inner exception.</param>
			public FriendRequestException(Exception innerException) : base(innerException)
			{
			}
		}
	}
}
