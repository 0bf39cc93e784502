using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Social.ViewModels.ProfileScreen.Util;
using System;
using System.Threading.Tasks;
using Authentication = Cylera.Mobile.Services.Authentication;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    ///<c>CustomerProfileViewModel</c> class handles the view data for the user profile element.
    ///Works in conjunction with a view manager for handling user interaction events.
    ///</summary>
    public class CustomerProfileViewModel : BasePersonalProfileViewModel<Authentication.Models.UserProfile>
    {
        /// <summary>
        /// The view manager for this view model
        /// </summary>
        protected readonly ICustomerProfileViewManager profileViewManager;
        /// <summary>
        /// Authentication Service
        /// </summary>
        protected readonly IAuthenticationService authenticationService;
        /// <summary>
        /// Date format for the birthday
        /// </summary>
        public static string DateOfBirthDateFormat = "MMM d, yyyy";

        /// <summary>
        /// Gender, string representation of the profile's gender
        /// </summary>
        public string Gender
        {
            get 
            {
                // A null Profile and a null Gender both end up here as no value, and the property
                // then returns null rather than a placeholder string.
                var gender = Profile?.Gender;
                if (gender.HasValue)
                {
                    // HasValue was just checked on a copy read through Profile, so the
                    // null-forgiving operators rest on Profile not being swapped between the two
                    // reads.
                    var genderValue = Profile!.Gender!.Value;
                    return ResourceUtil.GetGenderString(genderValue);
                }

                return null;
            }
        }


        /// <summary>
        /// Date of birth, string representation of DateOfBirth
        /// </summary>
        public string DateOfBirth
        {
            get 
            {
                var dateOfBirth = Profile?.DateOfBirth;
                if (dateOfBirth != null)
                {
                    // Uses the public static DateOfBirthDateFormat, so changing that field changes
                    // every date of birth shown by every instance, e.g. "Mar 4, 1990".
                    return Profile!.DateOfBirth!.Value.ToString(DateOfBirthDateFormat);
                }

                return null;
            }
        }
        /// <summary>
        /// Fetches the handicap to show. Comes from the profile's handicap display or from the default handicap
        /// </summary>
        public string? Handicap
        { 
            get 
            {
                if (Profile?.HandicapDisplay != null)
                {
                    // The handicap display string wins over the default even when it is empty,
                    // since only null falls through to DefaultGolfHandicap.
                    return Profile?.HandicapDisplay;
                }

                // Returns null when there is no profile display and no default handicap has been
                // set by the view.
                return DefaultGolfHandicap?.ToString();
            }
        }
        
        /// <summary>
        /// Whether user is using the linked handicap or A secondary
        /// </summary>
        public bool IsUsingLinkedHandicap
        {
            get
            {
                // True only when a profile exists and its PrimaryHandicap has a value; a missing
                // profile counts as not linked.
                return Profile?.PrimaryHandicap.HasValue == true;
            }
        }

        /// <summary>
        /// Returns a nullable float value used for displaying the handicap information.
        /// Prioritizes the handicap from the user's profile and falls back to the default handicap if the profile handicap is null.
        /// </summary>
        /// <value>
        /// A nullable float representing the handicap to be displayed, either from the user's profile or the default handicap.
        /// </value>
        public float? HandicapValue
        {
            get
            {
                if (Profile?.Handicap != null) {
                    return Profile?.Handicap;
                }
                // Unlike Handicap, this never returns null: with no profile handicap and no
                // default it yields 0, so the view cannot tell "no handicap" from a handicap of
                // zero.
                return DefaultGolfHandicap ?? 0;
            }
        }
        
        /// <summary>
        /// Default golf handicap is set by the view, showed to user on unauthenticated pages
        /// </summary>
        /// <value>The default golf handicap.</value>
        public float? DefaultGolfHandicap { get; set; }
        /// <summary>
        /// Link account action is set by the view
        /// and triggered in response to the user clicking
        /// the button to link their account on the unauthenticated
        /// view
        /// </summary>
        /// <value>The link account action.</value>
        public Action LinkAccountAction { get; set; }

        /// <summary>
        /// Set once from the constructor argument, which defaults to false, so callers must opt in
        /// to showing the handicap.
        /// </summary>
        public bool ShowHandicap { get; set; }
        
        /// <summary>
        ///<c>CustomerProfileViewModel</c> constructor initializes the profile screen view manager and the authentication service
        ///</summary>
        /// <param name="profileViewManager"> the interface for handling actions related to the current view</param>
        /// <param name="authenticationService">the authentication service that provides the user profile</param>
        /// <param name="linkAccountAction">an action that is to be performed when a user clicks the linked account button</param>
        /// <param name="showHandicap">a flag indicating if handicap is to be shown</param>
        /// <exception cref="ArgumentNullException">Thrown when the view manager or authentication service is null.</exception>
        public CustomerProfileViewModel(
            ICustomerProfileViewManager profileViewManager,
            IAuthenticationService authenticationService,
            Action linkAccountAction = null,
            bool showHandicap = false) : base(profileViewManager)
        {
            this.profileViewManager = profileViewManager ?? throw new ArgumentNullException(nameof(profileViewManager));
            this.authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            // May be null because the parameter defaults to null; anything invoking
            // LinkAccountAction has to allow for that.
            this.LinkAccountAction = linkAccountAction;
            this.ShowHandicap = showHandicap;
        }

        ///<summary>
        ///<c>IsAuthenticated</c> Asynchronously checks if the user is currently authenticated, returning true if the 
        /// authentication token is not null other wise it returns false
        ///</summary>
        public override Task<bool> IsAuthenticated() => 
            authenticationService.IsAuthenticated();

        ///<summary>
        ///<c>GetProfile</c> Asynchronously fetches the user profile.
        /// If a force reload is requested the user profile information will be re-fetched from the API
        ///</summary>
        ///<param name="forceReload">Whether to force the data to be re-fetched from the API</param>
        protected override async Task<Authentication.Models.UserProfile> GetProfile(bool forceReload)
        {           
            Authentication.Models.UserProfile customerProfile = await authenticationService.GetUserProfileAsync(forceReload);
            // SetProfile runs before returning so DidSetProfile fires and the view manager hears
            // of the new profile before the caller gets it.
            SetProfile(customerProfile);
            return customerProfile;
        }

        /// <summary>
        /// Post all profile view events
        /// </summary>
        protected override void DidSetProfile()
        {
            base.DidSetProfile();
            // Runs after the base hook, so whatever the base posts reaches the view before
            // OnCustomerProfileReceived.
            profileViewManager.OnCustomerProfileReceived(Profile);
        }
    }
}
