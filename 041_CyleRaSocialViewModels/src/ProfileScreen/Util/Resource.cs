/*
 * Holds the profile screen's display text and handicap limits as members of one static class. Most
 * members are expression-bodied properties, so each read builds its value fresh. The members
 * declared with "=" instead are plain static fields that can be reassigned at run time.
 * ErrorMessageUtil, ResourceUtil and SocialProfileUtil read these members when they build
 * validation errors, picker labels and the fallback text shown for missing profile data.
 */
namespace CyleRa.Social.ViewModels.ProfileScreen.Util
{
    /// <summary>
    /// Class holds static text resources used in for the ViewModels
    /// </summary>
    public static class Resource
    {
        // Common text
        public static string EmptyValueWorkaround => "  ";

        public static string Error => "Error";

        public static string AnUnknownErrorOccurred => "An unknown error occurred.";

        public static string AnUnknownErrorOccurredRetry => "An unknown error occurred." + "Please try again later.";

        // Social Profile - Error Messages

        public static string ProfileError => "An error occurred while loading this profile. Please try again later.";

        public static string ProfileUpdateError => "An error occurred while updating your profile. Please try again later.";

        public static string FriendRequestError => "An error occurred while processing this friend request. Please try again later.";

        public static string ProfilePhotoUpdateError => "An error occurred while updating your profile photo. Please try again later.";

        /// <summary>
        /// ErrorMessageUtil.GetErrorMessage returns this text as-is for
        /// UserProfileField.OverEighteen, instead of passing a field name through
        /// ResourceUtil.InputFieldError.
        /// </summary>
        public static string AgeRestrictionError => "You must be 18 years or older.";

        public static string EmailAddressInUseError => "Email address already in use.";

        public static string UsernameWordingError => "Username contains wording that is not allowed by our system.";

        public static string UsernameInUseError => "Username already in use.";

        /// <summary>
        /// Returned for UserProfileField.Username. The limits written here are literal text, so
        /// changing the username rules elsewhere will not update this message.
        /// </summary>
        public static string UsernameInvalidError => "Username must contain letters and numbers and be between 5 and 20 characters.";

        /// <summary>
        /// The 54 and 130 here are typed into the text. They must be kept in step by hand with
        /// ResourceUtil.AverageScoreMinValue and AverageScoreMaxValue, because the message does not
        /// read those fields.
        /// </summary>
        public static string AverageScoreError => "Average score must be between 54 - 130.";

        /// <summary>
        /// ErrorMessageUtil returns this for UserProfileField.Biography.
        /// </summary>
        public static string AboutMeError => "Your bio contains wording that is not allowed by our system. Please revise your entry and submit again.";

        public static string UserCreationSuccessMessage => "You have created an account.";

        public static string UserCreationFailureMessage => "Unable to create an account.";

        public static string YourChangesHaveNotBeenSaved => "Your changes have not been saved";

        public static string ToSaveYourChangesTapCancelBelow => "To save your changes tap cancel below and then tap update profile.";

        /// GENERIC LABELS

        public static string OK => "OK";

        public static string Back => "Back";

        public static string Cancel => "Cancel";

        public static string Save => "Save";

        public static string Continue => "Continue";

        public static string Select => "Select";

        public static string Edit => "Edit";

        public static string Profile => "Profile";

        public static string MyProfile => "My Profile";

        /// <summary>
        /// These three pickers' placeholders, and the feature and permission texts further down,
        /// are fields rather than properties. Any code can overwrite them, and the new value then
        /// applies to every later read.
        /// </summary>
        public static string GenderPickerEmptyValue = "[Select a Gender]";

        public static string CountryPickerEmptyValue = "[Select a Country]";

        public static string StatePickerEmptyValue = "[Select a State]";

        /// profile screen
        public static string EditProfilePhoto => "Edit Profile Photo";

        /// <summary>
        /// Reads the same text as MyProfile.
        /// </summary>
        public static string AccountInformation => "My Profile";

        public static string SocialBio => "Social Bio";

        /// <summary>
        /// EditMyProfile is read on every access, so this ends with "Tap on Edit Profile below." If
        /// EditMyProfile is renamed, the instruction here follows it.
        /// </summary>
        public static string YourProfileIsIncomplete => $"Your profile is looking a bit empty. Why not tell us more about yourself?\n\nTap on {EditMyProfile} below.";

        /// modify profile photo
        public static string ModifyProfilePhoto => "Modify Profile Photo";

        public static string RemoveCurrentPhoto => "Remove Current Photo";

        public static string UpdatePhotoFromLib => "Select from photos";

        public static string UpdatePhotoFromCamera => "Take a picture";

        public static string EditMyProfile => "Edit Profile";

        public static string SendRequest => "Send Request";

        public static string RequestPending => "Sent";

        public static string AcceptRequest => "Accept Request";

        public static string RemoveFriend => "Remove Friend";

        /// <summary>
        /// SocialProfileUtil.GetName falls back to this when Name is empty and the trimmed first
        /// and last names are also empty. The result still passes through UppercaseFirst.
        /// </summary>
        public static string DefaultName => "User";

        /// <summary>
        /// Shown by GetAverageScore when there is no score and useDefaultIfNull is true.
        /// GetFriendCount and GetRoundsBooked also show it for any count of zero or below, so a
        /// real count of 0 displays as "-".
        /// </summary>
        public static string DefaultValue => "-";

        public static string DefaultUnknown => "Unknown";

        /// <summary>
        /// Used for both null profile fields and the Unspecified entries in
        /// ResourceUtil.SkillLevelMap and GolfFrequencyMap, so a missing value and an explicit
        /// Unspecified display the same way.
        /// </summary>
        public static string DefaultUnspecified => "Unspecified";

        public static string UnsuportedFeatureTitle = "Unsupported feature";

        public static string UnsuportedFeatureMessage = "This feature is not supported on this device";

        public static string PermissionDeniedTitle = "Permission Denied";

        public static string PermissionDeniedMessage = "You must allow the app to use the camera";

        // generic input names
        public static string EmailAddress => "Email Address";

        public static string Password => "Password";

        public static string Username => "Username";

        public static string FirstName => "First Name";

        public static string LastName => "Last Name";

        public static string Gender => "Gender";

        public static string DateOfBirth => "Date of Birth";

        public static string PhoneNumber => "Phone Number";

        public static string AddressLine1 => "Address Line 1";

        public static string AddressLine2 => "Address Line 2";

        public static string Country => "Country";

        public static string PostalCode => "Postal Code";

        public static string StateOrProvince => "State or Province";

        public static string City => "City";

        /// <summary>
        /// Holds the ® character as literal text, so anything that renders it must handle non-ASCII
        /// text.
        /// </summary>
        public static string HandicapIndex => "Handicap Index®";

        public static string AboutMe => "About Me";

        public static string AverageScore => "Average Score";

        public static string SkillLevel => "Skill Level";

        public static string GolfFrequency => "Golf Frequency";

        public static string PlayStyle => "Preferred Play Style";

        /// gender

        public static string GenderMale => "Male";

        public static string GenderFemale => "Female";

        /// handicap

        public static string Handicap => "Handicap";
        /// <summary>
        /// ResourceUtil.GetHandicapRange returns the female pair only for Gender.Female. Every
        /// other gender value, including any unmapped one, gets this male pair, giving the range
        /// -9.9 to 54.
        /// </summary>
        public static float HandicapMaleMin => -9.9f;

        public static float HandicapMaleMax => 54f;

        /// <summary>
        /// Defined by reading HandicapMaleMin, so changing the male minimum changes the female
        /// minimum too.
        /// </summary>
        public static float HandicapFemaleMin => HandicapMaleMin;

        public static float HandicapFemaleMax => 54f;

        /// skill level

        public static string SkillLevelBeginner => "Beginner";

        public static string SkillLevelDuffer => "Duffer";

        public static string SkillLevelIntermediate => "Intermediate";

        public static string SkillLevelAdvanced => "Advanced";

        public static string SkillLevelLocalLegend => "Local Legend";

        public static string SkillLevelTournamentChamp => "Tournament Champ";

        /// golf frequency

        public static string GolfFrequencyFewTimesPerWeek => "Few times a week";

        public static string GolfFrequencyOncePerWeek => "Once a week";

        public static string GolfFrequencyOncePerMonth => "Once a month";

        public static string GolfFrequencyOnceEveryThreeMonths => "Once every three months";

        public static string GolfFrequencyOncePerYear => "Once a year";

        /// play style

        public static string PlayStyleUnspecified => "None Specified";

        /// <summary>
        /// GetPlayStyle joins the set options in ResourceUtil.PlayStyleList order, not in this
        /// order. For example, a value holding Drinks and Friendly becomes "Friendly, Drinks".
        /// </summary>
        public static string PlayStyleCompetitive => "Competitive";

        public static string PlayStyleFriendly => "Friendly";

        public static string PlayStyleWager => "Wager";

        public static string PlayStyleDrinks => "Drinks";

        public static string PlayStyleTeamPlay => "Team Play";

        public static string PlayStyleCouples => "Couples";

        public static string PlayStyleMulligans => "Mulligans";

        /// input fields
        public static string InputEmail => "email";

        /// <summary>
        /// Passed to ResourceUtil.InputFieldError for the email field, which produces "A valid
        /// email address is required."
        /// </summary>
        public static string InputEmailAddress => "email address";

        public static string InputPassword => "password";

        public static string InputUsername => "username";

        public static string InputFirstName => "first name";

        public static string InputLastName => "last name";

        public static string InputGender => "gender";

        public static string InputDateOfBirth => "date of birth";

        public static string InputPhoneNumber => "phone number";

        /// <summary>
        /// ErrorMessageUtil uses this one value for both AddressLine1 and AddressLine2, so both
        /// fields produce "A valid address is required."
        /// </summary>
        public static string InputAddressLine1 => "address";

        public static string InputCity => "city";

        /// <summary>
        /// Used for UserProfileField.StateOrProvince. The name differs from the StateOrProvince
        /// display label above.
        /// </summary>
        public static string InputStateProvince => "state or province";

        public static string InputPostalCode => "postal code";

        public static string InputCountry => "country";

        //camera text
        /// <summary>
        /// Alert Camera
        /// </summary>
        public static string ImageCaptureCamera => "Camera";
        /// <summary>
        /// Alert Gallery
        /// </summary>
        public static string ImageCaptureGallery => "Gallery";
        /// <summary>
        /// Folder's title
        /// </summary>
        public static string ImageCaptureFolderTitle => "Albums";
        /// <summary>
        /// images page title
        /// </summary>
        public static string ImageCaptureImageTitle => "Galleries";
        /// <summary>
        /// Done button
        /// </summary>
        public static string ImageCaptureDoneTitle => "Done";
        /// <summary>
        /// Folder name
        /// </summary>
        public static string ImageCaptureSavePath => "Cylera";

        public static string OpenAppSettings => "Go to Settings";
    }
}
