using System;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Model;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen.Util;

namespace CyleRa.Social.ViewModels.ProfileScreen
{

    /// <summary>
    /// <c>SocialProfileViewModel</c> View model for handling generic social userprofile view activity
    /// </summary>
    public class SocialProfileViewModel : BasePersonalProfileViewModel<SocialProfile>, ISocialProfileViewModel
    {
        /// <summary>
        /// The view manager for this view model
        /// </summary>
        protected readonly ISocialProfileViewManager profileViewManager;
        /// <summary>
        /// Authentication Service
        /// </summary>
        protected readonly IAuthenticationService authenticationService;
        /// <summary>
        /// Social Profile service
        /// </summary>
        protected readonly ISocialProfileService socialProfileService;

        ///<summary>
        /// Formatted AverageScore to display on view item
        ///</summary>
        public string AverageScore => 
            SocialProfileUtil.GetAverageScore(Profile);

        ///<summary>
        ///Formatted SkillLevel to display on view item
        ///</summary>
        public string SkillLevel =>
            SocialProfileUtil.GetSkillLevel(Profile);

        ///<summary>
        /// Formatted GolfFrequency to display on view item
        ///</summary>
        public string GolfFrequency =>
            SocialProfileUtil.GetGolfFrequency(Profile);

        ///<summary>
        /// Formatted PlayStyle to display on view item
        ///</summary>
        public string PlayStyle =>
            SocialProfileUtil.GetPlayStyle(Profile);

        ///<summary>
        ///<c>SocialProfileViewModel</c> constructor initializes the profile screen view manager and the authentication service
        ///</summary>
        /// <param name="profileViewManager"> the interface for handling actions related to the current view</param>
        /// <param name="authenticationService">the authentication service that provides the user profile</param>
        /// <param name="socialProfileService">the social userprofile service that provides social user's data</param>
        /// <exception cref="ArgumentNullException">Thrown when the view manager, authentication service or social profile service is null.</exception>
        public SocialProfileViewModel(
            ISocialProfileViewManager profileViewManager,
            IAuthenticationService authenticationService,
            ISocialProfileService socialProfileService) : base(profileViewManager)
        {
            // The base constructor gets the same manager first; these checks throw
            // ArgumentNullException only after base(profileViewManager) has run.
            this.profileViewManager = profileViewManager ?? throw new ArgumentNullException(nameof(profileViewManager));
            this.authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            this.socialProfileService = socialProfileService ?? throw new ArgumentNullException(nameof(socialProfileService));
        }

        ///<summary>
        ///<c>IsAuthenticated</c> Asynchronously checks if the user is currently authenticated, returning true if the 
        /// authentication token is not null other wise it returns false
        ///</summary>
        public override Task<bool> IsAuthenticated() => authenticationService.IsAuthenticated();

        ///<summary>
        ///<c>GetProfile</c> Asynchronously fetches the user's social profile
        /// from its source without using cached data.
        ///</summary>
        ///<param name="forceReload">Whether to force the data to be re-fetched from the API</param>
        protected override async Task<SocialProfile> GetProfile(bool forceReload)
        {           
            // forceReload is ignored: the social profile is always fetched with cachedData false.
            SocialProfile socialProfile = await socialProfileService.GetSocialProfile(cachedData: false);
            // SetProfile triggers DidSetProfile, which posts OnSocialProfileReceived before this
            // method returns.
            SetProfile(socialProfile);
            return socialProfile;
        }

        /// <summary>
        /// <c>DidSetProfile</c> Post all profile view events
        /// </summary>
        protected override void DidSetProfile()
        {
            base.DidSetProfile();
            // Subclasses that override DidSetProfile must call base so this notification still
            // goes out.
            profileViewManager.OnSocialProfileReceived(Profile);
        }
    }
}
