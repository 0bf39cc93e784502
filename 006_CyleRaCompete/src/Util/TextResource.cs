/*
 * Holds the app's user-facing text in one static class: labels, dialog titles and messages, error
 * texts, composite format strings with {n} slots that callers fill, markup-bearing snippets for
 * views that render HTML-style tags, and a few web addresses. Values are stored in four ways:
 * compile-time constants, expression-bodied properties that are recomputed on every read,
 * assignable static fields, and static readonly fields. The storage kind decides when a value
 * becomes fixed. Several fields are built from earlier fields or from the CompetitionDefaults
 * capacity members imported here, so declaration order matters: a static field may only safely
 * read static fields declared above it. No member does anything beyond composing strings.
 */
using CyleRa.Compete.Services.Competitions.Util;

namespace CyleRa.Compete.Util;

/// <summary>
/// Static, so the class is never instantiated and every member is read through the type name. Its
/// assignable and readonly static fields get their values once, top to bottom, when the type
/// initializes before the first static field access. Const members and the =&gt; properties play no
/// part in that initialization pass.
/// </summary>
public static class TextResource
{
    /// <summary>
    /// Everything from here down to the Setup Competition block is const. The compiler copies each
    /// literal into every place that uses it, including other assemblies, so an edited value
    /// reaches a referencing assembly only after that assembly is rebuilt. Consts can also be used
    /// anywhere in this class regardless of where they are declared, unlike the static fields
    /// further down.
    /// </summary>
    public const string RoundGolfersItemTitle = "Add Golfers";
    public const string RoundGolfersItemDescription = "Games & Challenges are available for 2+ players.";
    public const string RoundAddGroupTitle = "Add another group";
    public const string RoundAddGroupDescription = "(Optional)";
    public const string InviteFriendsToJoin = "Invite your friends to join this round";
    /// <summary>
    /// This message and the next state the same account requirement at two scopes, once for the
    /// round and once for each group, so a wording change usually belongs in both.
    /// </summary>
    public const string RoundGroupDisclaimerDescription = "At least one user with a Compete account is required.";
    public const string RoundGroupDisclaimerErrorDescription = "At least one user with a Compete account is required in each group.";
    public const string LookingForHeader = "Looking for golfers and games?";
    public const string LookingForBody = "Start your round and add them next.";
    public const string RoundGroupNoticeDescription = "Golfers in this group must score on their own device(s)";

    public const string DeclineInviteTitle = "Decline Round Invite";
    public const string DeclineInviteDescription = "Are you sure you want to decline this invite?";

    public const string Error = "Error";
    public const string UnableToLoad = "Unable to load data.";

    public const string TotalWagers = "TOTAL WAGERS";
    public const string ReviewWagersTitle = "Review wagers";
    public const string ReviewWagersDesc = "Review wager invites and accept or decline them before starting your round";
    public const string JoinRound = "Join Round";
    public const string DeclineRound = "Decline round invitation";

    public const string HandicapInfo = "Games and Wagers use Net scores";

    public const string PurchaseHandicap = "You can purchase and/or automatically link your Handicap Index for verification at any time in your Account settings.";

    public const string LocationPermissionModalTitle = "Allow Compete to use your location";
    public const string LocationPermissionModalDescription = "GPS and auto-scoring functionality requires the use of your location.";
    public const string LocationPermissionModalPrimaryAction = "Settings";

    public const string NotificationPermissionModalTitle = "Compete Would Like to Send You Notifications";
    public const string NotificationPermissionModalDescription = "Notifications may include alerts, sounds, and icon badges. These can be configured in Settings.";
    /// <summary>
    /// Same text as the location modal's action, but a separate constant, so either can be reworded
    /// without affecting the other.
    /// </summary>
    public const string NotificationPermissionModalPrimaryAction = "Settings";

    public const string PostScoreAction = "Post Score";
    public const string DeleteRoundAction = "Delete Round";

    /// <summary>
    /// This is a standard .NET fixed-point format specifier with one decimal place, meant for
    /// ToString or a {0:...} format item. For example, 12.345 becomes "12.3" and 7 becomes "7.0".
    /// The decimal separator follows the current culture unless a culture is passed.
    /// </summary>
    public const string TenthDecimal = "F1";
    /// <summary>
    /// Fixed-point specifier with no decimals: 12.345 becomes "12" and 12.6 becomes "13".
    /// </summary>
    public const string NoDecimal = "F0";

    public const string ProfileSettings = "profile settings";

    public const string SolviTroNullMessage = "OTSDK is null: SolviTro SDK failed to initialize.";


    // HINP
    public const string LinkHandicapCheckMail = "Check your email for a request to verify Golfer Product Access at the email address you provided.";
    public const string LinkHandicapVerifyEmail = "After verifying your email, your GN Compete account will be linked to your Handicap Index.";
    /// <summary>
    /// The \n splits the heading onto two lines, "Almost there!" first and the instruction second.
    /// The registered mark is a literal character here.
    /// </summary>
    public const string LinkHandicapConfirmationTitle = "Almost there!\nCheck your email now to finish linking your Handicap Index®.";
    /// <summary>
    /// Same heading as the previous constant, except that the mark is wrapped in
    /// &lt;sup&gt;&lt;small&gt; tags so a markup-rendering view can raise and shrink it. In a plain
    /// text control the tags would show literally. Keep the wording of each plain/Sup pair in step
    /// when editing.
    /// </summary>
    public const string LinkHandicapConfirmationTitleSup = "Almost there!\nCheck your email now to finish linking your Handicap Index<sup><small>®</small></sup>.";
    public const string GetStarted = "Get Started";
    public const string LinkHandicapPromptText = "Link your Handicap Index® to your Compete account and start posting scores.";
    public const string LinkHandicapFormTitle = "Link Your Handicap Index";
    public const string LinkHandicapFormTitleTrademark = "Link Your Handicap Index®";
    public const string LinkHandicapFormSubtitle = "Synchronize all your scores with the USGA database and the World Handicap System™.";
    public const string LinkHandicapIndex = "Link Handicap Index";
    public const string LinkHandicapIndexTrademark = "Link Handicap Index®";
    public const string HandicapIndexIDHint = "Handicap ID (e.g., GHIN #)";
    public const string LinkHandicapEmailHelperText = "Use the email registered to your Handicap Index, which may be different from your Compete account email.";
    /// <summary>
    /// Being const, this address can be interpolated by LinkHandicapDialogDescription further down
    /// regardless of declaration order.
    /// </summary>
    public const string USGAPrivacyPolicyURL = "https://www.usga.org/usga-privacy-policy.html";
    public const string LinkHandicapActiveStatus = "Active";
    public const string LinkHandicapInactiveStatus = "Inactive";
    public const string LinkHandicapPendingStatus = "Pending";
    public const string NA = "N/A";
    public const string HomeClub = "Home Club:";
    public const string HandicapIndex = "Handicap Index®";
    public const string HandicapIndexIDColon = "Handicap Index® ID:";
    public const string LowHIColon = "Low H.I.: ";
    public const string CardStartRoundTitle = "Revisions to your Handicap Index® will appear here.";
    public const string StartARound = "Start a Round";
    public const string LinkHandicapPendingSubtext = "A Golfer Product Access request was sent to the email associated with your Handicap Index®";
    /// <summary>
    /// The &lt;u&gt; tags underline the text so it reads like a link in a markup view. The tags are
    /// part of the value, so code that compares or measures this string sees them too.
    /// </summary>
    public const string MyHandicapIndexAsLink = "<u>My Handicap Index®</u>";
    /// <summary>
    /// Another Sup variant: same words as LinkHandicapIndexTrademark, with the mark placed in
    /// superscript tags instead of as a bare character.
    /// </summary>
    public const string LinkHandicapIndexSup = "Link Handicap Index<sup><small>®</small></sup>";
    public const string LinkHandicapFormTitleSup = "Link Your Handicap Index<sup><small>®</small></sup>";
    public const string LinkHandicapFooterTitleSup = "Get a Handicap Index<sup><small>®</small></sup>";
    public const string ViewAccountSettingsLink = "<u>View Account Settings</u>";
    public const string ToastHeaderText = "You can link your Handicap Index® later from Account Settings.";
    /// <summary>
    /// Composite format with one slot. Formatting it with 82 gives "Your score of 82 was posted to
    /// your Handicap Index®.", and supplying no argument throws a FormatException. The next
    /// constant is the same sentence without the score slot.
    /// </summary>
    public const string PostScoreHeaderText = "Your score of {0} was posted to your Handicap Index®.";
    public const string PostScoreNAHeaderText = "Your score was posted to your Handicap Index®.";
    public const string PostedToHandicapIndexText = "Posted to Handicap Index®";
    public const string HITM = "H.I.™";
    public const string CH = "CH";
    /// <summary>
    /// Same text as the Hcp field in the Scorecard block, but this one is const and that one is an
    /// assignable field, so they can drift apart if only one is edited.
    /// </summary>
    public const string HCP = "HCP";
    /// <summary>
    /// Single-character separators kept as consts, so they can appear in other const expressions,
    /// switch case labels or attribute arguments, which the static fields below cannot.
    /// </summary>
    public const string Dash = "-";
    public const string StrokeAllotment = "Strokes";
    public const string WhiteSpace = " ";

    // Setup Competition
    public static string CompetitionSearchLocationDescription => "Which course will you host your competition at?";
    public static string CompetitionSearchLocationPositiveButtonText => "Save & Continue";
    public static string CompetitionSearchLocationAddedItemTitle => "Added";
    public static string CompetitionSearchLocationAddedItemDescription => "This course is great. Let's continue or add another course.";
    public static string CompetiitionDetailLocationTitle => "Location Detail";
    public static string CompetiitionDetailTitle => "Competition Details";
    public static string CourseSearchPlaceholder => "Enter Course Name";

    public static string SetupCompetitionPrivacyItemTitle => "Privacy";
    public static string SetupCompetitionNameItemTitle => "Competition Name";
    public static string SetupCOmpetitionNameItemPlaceholder => "Competition Name";
    public static string SetupCompetitionRulesItemTitle => "Rules & Information";
    public static string SetupCompetitionRulesItemPlaceholder => "Let golfers know about your competition. it's good to let them know about any rules, prize, parking, contact info, etc.";
    public static string SetupCompetitionStartsDateItemTitle => "Starts";
    public static string SetupCompetitionEndsDateItemTitle => "Ends";
    public static string SetupCompetitionEntryFeeItemTitle => "Entry Fee?";
    public static string SetupCompetitionAdvancedItemTitle => "Advanced Settings";
    public static string SetupCompetitionAdvancedItemDetailActionText => "Hide";
    public static string SetupCompetitionNumberofGolfersItemTitle => "Number of Golfers Competing";
    /// <summary>
    /// Interpolated on every read from CompetitionDefaults.MaximumGolferCapacity. With a maximum of
    /// N the getter returns "Maximum (N)". Declaring this as a static field instead would freeze
    /// the number at type initialization.
    /// </summary>
    public static string SetupCompetitionNumberofGolfersItemMaximumPlaceHolder => $"Maximum ({CompetitionDefaults.MaximumGolferCapacity})";
    public static string SetupCompetitionHandicapItemTitle => "Handicap Scoring";
    public static string SetupCompetitionFormatItemTitle => "Competition Format";

    /// <summary>
    /// Validation messages in this block start with "• " and have no trailing newline, so showing
    /// several together needs a separator between them. The generic creation error at the end of
    /// the block has no bullet.
    /// </summary>
    public static string SetupCompetitionNameErrorMessage => "• Please enter a valid competition title.";
    public static string SetupCompetitionNoCourseErrorMessage => "• Please select a course.";
    public static string SetupCompetitionNameObscenityErrorMessage => "• Competition title contains wording that is not allowed by our system.";
    /// <summary>
    /// Rebuilt on each read from both CompetitionDefaults bounds: with a minimum of A and a maximum
    /// of B it reads "• The number of golfers must be between A and B.". The text only states the
    /// range. Whatever comparison checks the entered count must use the same two members for this
    /// message to stay accurate.
    /// </summary>
    public static string SetupCompetitionCapacityErrorMessage => $"• The number of golfers must be between {CompetitionDefaults.MinimumGolferCapacity} and {CompetitionDefaults.MaximumGolferCapacity}.";
    public static string SetupCompetitionEntryFeeErrorMessage => "• Please enter a valid entry fee.";
    public static string SetupCompetitionNotesErrorMessage => "• Please enter the competition rules and information.";
    public static string SetupCompetitionGenericErrorMessage => "An error occurred while creating your competition. Please try again.";

    public static string SetupCompetitionNotesObscenityErrorMessage => "• Rules and information contains wording that is not allowed by our system.";
    public static string SetupCompetitionInviteItemTitle => "Competitors can invite friends";
    public static string SetupCompetitionInviteItemSubtitle => "Allow registered golfers to invite friends to this competition.";
    public static string SetupCompetitionPayoutItemTitle => "Payout Settings";

    /// <summary>
    /// From here the members are plain static fields: assignable at run time and initialized once,
    /// in declaration order. This one takes two slots, so formatting it with a and b gives "Version
    /// a (b)". Passing fewer arguments than the highest {n} index needs throws a FormatException.
    /// </summary>
    public static string VersionCopyFormat = "Version {0} ({1})";
    /// <summary>
    /// Two slots joined by a spaced vertical bar: "A" and "B" give "A | B".
    /// </summary>
    public static string PlatformCopyFormat = "{0} | {1}";
    /// <summary>
    /// The single slot sits right after the © sign and before the holder's name.
    /// </summary>
    public static string CopyrightTextFormat = "© {0} Example Media. All rights reserved.";
    public static string TermsOfUse = "Terms of Use";
    public static string PrivacyPolicy = "Privacy Policy";
    /// <summary>
    /// This label and the next three are variants of the same privacy link label. Nothing in this
    /// class picks between them.
    /// </summary>
    public static string LoadPreferences = "Privacy";
    public static string LoadPreferencesUS = "Your Privacy Choices";
    public static string LoadPreferencesEU = "Privacy Settings";
    public static string LoadPreferencesGL = "Cookie Notice";
    public static string CANotice = "CA Notice";
    public static string CookiePreference = "Cookie Preference";
    public static string ThirdPartyLibraries = "Third Party Libraries";
    public static string AdChoices = "Ad Choices";
    /// <summary>
    /// Must stay declared above CreateAccountTermsAndPrivacyHTML, which interpolates it. Static
    /// fields initialize top to bottom, so if this field were moved below that one, the
    /// interpolation would read null and produce an empty href.
    /// </summary>
    public static string TermsOfUseUrl = "https://legal.example/terms";
    /// <summary>
    /// Read by two later fields: the account-creation agreement text and
    /// LinkHandicapDialogDescription. It must stay declared above both for the same
    /// initialization-order reason as the terms address.
    /// </summary>
    public static string PrivacyPolicyUrl = "https://www.privacy.example/privacy?intake=Golf&appname=GNCompete";
    public static string CANoticeUrl = "https://www.privacy.example/privacy/california-consumer-privacy-act";
    public static string SellingPersonalDataUrl = "https://www.optout.example/privacy/notrtoo?intake=Golf";
    public static string AdChoicesUrl = "https://www.privacy.example/privacy/cookies#accordionheader3";

    // Login/Sign Up
    public static string CreateAccount = "Create Account";
    public static string CreateAccountHeader = "Create an account";
    public static string EnterPasswordHeader = "Enter your password";
    public static string ResetPasswordHeader =  "Reset password";
    public static string CheckEmailHeader = "Check your email";
    public static string EnterEmailHeader = "Enter your email to continue";
    /// <summary>
    /// Built once, at type initialization, by interpolating the terms and privacy addresses into
    /// anchor tags. Assigning new values to those address fields afterwards does not change this
    /// text. The \n\n leaves a blank line between the account sentence and the agreement sentence,
    /// and the anchor and font tags only act as links and styling in a markup-rendering view.
    /// </summary>
    public static string CreateAccountTermsAndPrivacyHTML = $"You’ll use this account to log into all GOLF products, including CyleRa, LanreDor, and Compete.\n\nBy creating an account or using our sites or services, I agree to the <font color=“Black”><a href={TermsOfUseUrl}>Terms of Use</a> and acknowledge that I have read the <a href={PrivacyPolicyUrl}>Privacy Policy.</a></font>";
    public static string ForgotPasswordHTML = "<u>Forgot Password?</u>";
    public static string EmailFieldHint = "Email Address*";
    public static string PasswordFieldHint = "Password*";
    public static string FirstNameFieldHint = "First Name*";
    public static string LastNameFieldHint = "Last Name*";
    public static string InvalidEmail = "Must be a valid email address";
    public static string EmailInUse = "Sorry, that email address is already registered";
    public static string InvalidFirstName = "Must specify a first name";
    public static string InvalidLastName = "Must specify a last name";
    public static string ContinueAsGuestHTML = "<u>Continue as guest</u>";
    public static string LoginPromptHTML = "Already have an account? <u>Log In</u>";
    public static string OptInToggleText = "Sign me up to receive emails from CyleRa and VALVIREL Media Golf brands.";
    /// <summary>
    /// The requirement labels are text only. The figures and the character set they state (12
    /// characters, one letter, one number, the listed specials) are not connected to any check in
    /// this class, so a change to the password rules has to be mirrored here by hand.
    /// </summary>
    public static string LengthRequirement = "Mininum 12 characters";
    public static string LetterRequirement = "At least 1 letter";
    public static string NumeralRequirement = "At least 1 number";
    public static string SpecialCharacterRequirement = "A special character (!@#$%^&*()_+)";
    /// <summary>
    /// Prefix shared by the four strength labels below, which copy it into their own values when
    /// the type initializes. It must stay declared above them, and reassigning it later leaves
    /// those four unchanged.
    /// </summary>
    public static string PasswordStrength = "Password Strength: ";
    /// <summary>
    /// Each strength label appends a colored &lt;font&gt; span to the prefix. This one becomes
    /// "Password Strength: " followed by Very Weak inside a font tag. The two weaker levels share
    /// one color value and the two stronger levels share another.
    /// </summary>
    public static string PasswordVeryWeak = $"{PasswordStrength}<font color=#D0021B>Very Weak</font>";
    public static string PasswordWeak = $"{PasswordStrength}<font color=#D0021B>Weak</font>";
    public static string PasswordGood = $"{PasswordStrength}<font color=#1AAF4B>Good</font>";
    public static string PasswordStrong = $"{PasswordStrength}<font color=#1AAF4B>Strong</font>";
    /// <summary>
    /// The \" escapes put literal double quotes around the button name inside the message.
    /// </summary>
    public static string LoginErrorMsg = "Incorrect credentials. Please try again or tap \"Forgot Password\"";
    public static string ResetPasswordMsg = "Instructions to reset your password will be sent to the email associated with your account:";
    public static string CheckEmailMsg = "You’ll receive an email with instructions shortly. Once you reset your password, proceed to log in.";

    public static string CompleteProfilePrompt = "Tap here to complete your profile";

    // Compete Landing
    public static string CompeteTabTitle = "Competitions";
    public static string CompeteTabMyCompSectionTitle = "My Competitions";
    public static string CompeteTabHostCompTitle = "Host a Competition";
    public static string CompeteTabHostCompBtnText = "Get Started";
    public static string CompeteTabCodeSearchTitle = "Have a Competition Code?";
    public static string CompeteTabCodeSearchDescription = "Enter it below to find and join.";
    public static string CompeteTabCodeSearchPlaceHolder = "Ex: XRS27SDQ";
    public static string CompeteTabNearByTitle = "Nearby Competitions";
    public static string CompeteTabNearByEmptyMessage = "There are no nearby competitions, try searching in a different location.";
    public static string CompeteTabLocationUnavailableTitle = "Location Unavailable";
    public static string CompeteTabLocationUnavailableSubTitle = "Search by Area";
    public static string CompeteTabLocationUnavailableMessage = "Please enable location services so we can show you nearby competitions.";
    public static string CompeteTabLocationUnavailableActionText = "Turn On Location Services";
    public static string CompeteTabCreateCompTitle = "#WINNING";
    public static string CompeteTabCreateCompDescription = "Compete with friends, facilitate charity events or set up league play";
    public static string CompeteTabCreateCompActionText = "Create Competition";
    public static string CompeteTabNonCompTitle = "Cannot Find Competition";
    public static string CompeteTabNonCompMessage = "We cannot find a competition with that code please double check your code and try again.";

    // My Competitions
    public static string MyCompetitionActiveTitle = "Active Competitions";
    public static string MyCompetitionPastTitle = "Past Competitions";
    public static string MyCompetitionPastEmptyMessage = "You don't have any past competitions yet.";
    public static string ReviewAndCloseAction = "Review & Close";
    public static string ViewDetailAction = "View Details";
    public static string RegisterAction = "Register";
    /// <summary>
    /// Plural form of the entry count: with 3 it reads "3 Players". The next field is the singular
    /// form, giving "1 Player" for 1. Choosing between them by count is up to the caller.
    /// </summary>
    public static string MyCompetitionEntriesText = "{0} Players";
    public static string MyCompetitionEntryText = "{0} Player";

    public static string CompetitionSearchTitle = "Competition Search";

    /// <summary>
    /// Members from here through the idle-timeout message are static readonly. They initialize once
    /// in declaration order like the fields above, but cannot be reassigned afterwards. Any field
    /// that copies one of them therefore always matches its source.
    /// </summary>
    public static readonly string ErrorTitleNoCoursesFound = "No Courses Found";
    public static readonly string ErrorMessageSearchDifferentArea = "Search a different area.";
    public static readonly string ErrorMessageNoNearbyCourse = "Looks like you are not near a golf course or your location services are disabled. Please check your settings and pull down to refresh location.";
    public static readonly string ErrorMessageNoNearbyCourses = "Looks like you are not near any golf courses or your location services are disabled.";
    public static readonly string ErrorTitleRoundGeneric = "Round Error";
    public static readonly string ErrorTitleRoundStart = "Unable to Start Round";
    public static readonly string ErrorMessageShareRound = "Please confirm with the round owner that the round is set to public";
    public static readonly string MissingInPlatformPlayerForGroup = "Group setup error";
    public static readonly string ErrorTitleRoundEnd = "Unable to Finish Round";
    public static readonly string ErrorMessageRoundGeneric = "An error occurred with this round.";
    public static readonly string ErrorMessageRoundStart = "An error occurred while setting up your round.";
    public static readonly string ErrorMessageRoundEnd = "An error occurred while finishing your round.";
    public static readonly string ErrorMessageRoundExists = "Looks like there is another round current being scored. Please complete that round before starting a new one.";
    public static readonly string ErrorTitleCompetitionGeneric = "Competition Error";
    public static readonly string ErrorMessageCompetitionGeneric = "An error occurred with this competition.";
    public static readonly string ErrorMessageCompetitionStartFailed = "An error occurred while starting a round for this competition. Please try again.";
    public static readonly string ErrorMessageCompetitionNotStarted = "You cannot start a round for a competition that has not yet started. Please try again later.";
    public static readonly string ErrorMessageCompetitionAlreadyEnded = "You cannot start a round for a competition that has already finished.";
    public static readonly string ErrorMessageCompetitionEntryInvalid = "You have been removed from this competition, or the competition is not available. Please return to \"My Competitions\".";
    /// <summary>
    /// Also copied into ActiveRoundMessageCompetitionNotAcceptingSubmissions in the Active Round
    /// Status block, so editing this text changes both messages.
    /// </summary>
    public static readonly string ErrorMessageCompetitionConcluded = "This competition has concluded. If you entered in all scores your score was submitted automatically, if not you have been disqualified.";
    public static readonly string ErrorTitleScorecardGeneric = "Scorecard Error";
    public static readonly string ErrorTitleScorecardView = "Unable to View Scorecard";
    public static readonly string ErrorTitleScorecardUpdate = "Unable to Update Scorecard";
    public static readonly string ErrorTitleScorecardSubmit = "Unable to Submit Scorecard";
    public static readonly string ErrorMessageScorecardGeneric = "An error occurred with the scorecard for this round.";
    public static readonly string ErrorMessageScorecardView = "An error occurred while opening the scorecard. Please try again.";
    public static readonly string ErrorMessageScorecardUpdate = "An error occurred while saving your score. Please try again.";
    public static readonly string ErrorMessageConfirmation = "We're unable to show the Confirmation page right now. Please view your results via the 'View History' link on the Stats screen.";
    public static readonly string ErrorMessageScorecardSubmit = "An error occurred while submitting your scorecard. Please try again.";
    public static readonly string ErrorMessageScorecardUpdateNotPermitted = "You are not able to make scorecard changes at this time.";
    public static readonly string ErrorMessageLocationNotVerified = "Looks like you are not near the competition venue or your location services are disabled. Please try again when you are near the competition venue.";
    public static readonly string ErrorMessageMissingData = "You were idle too long so we returned you to the Play tab. You can resume your round now.";
    /// <summary>
    /// Back to assignable static fields from here to the end of the class.
    /// </summary>
    public static string Settings = "Settings";
    public static string SelectCourse = "Select Course";
    public static string SelectTees = "Select Tees";
    public static string TeeSelection = "Tee Selection";
    public static string AdjustTeeSelection = "Adjust Tee Selection";
    public static string ChangeGroup = "Change Group";

    public static string GPAGenderMismatch = "Handicap Provider - Gender Mismatch";
    public static string GPAGenderMismatchMessage = "Your GN Compete Gender does not match your Handicap Index® Gender. If your GN Compete Gender is correct, please contact your Handicap Index® provider/club. Otherwise, you can update your Compete Gender using the button below.";
    public static string GPAUpdateCompeteGender = "Update Compete Gender";

    // Play Setup
    public static string RoundSetup = "Round Setup";
    public static string StartRound = "Start Round";
    public static string Leaderboard = "Leaderboard";
    public static string SkipStartRound = "Skip and Start Round";
    public static string ResumeRound = "Resume Round";
    public static string AddGame = "Add Game";
    public static string AddAnotherGame = "+ ADD ANOTHER GAME";
    public static string AddGames = "Add Games";
    public static string AddGamesPlus = "Add Games +";
    /// <summary>
    /// One slot inside the parentheses: with 2 it reads "Add (2) Challenge".
    /// </summary>
    public static string AddChallenge = "Add ({0}) Challenge";
    public static string AddChallenges = "Add Challenges";
    public static string ReturnToRound = "Return to Round";
    public static string AddGameAndWager = "Add Game & Wager";
    public static string AddGamesAndWagers = "Add Games & Wagers";
    public static string SaveRound = "Save Round";
    public static string EndRound = "End Round";
    public static string SubmitScore = "Submit Score";
    public static string ViewConfirmation = "View Confirmation";
    public static string TotalText = "Total";
    public static string Continue = "Continue";
    public static string ViewScorecard = "View Scorecard";
    public static string EditGuest = "Edit Guest";
    public static string ModifyRound = "Modify Round";
    public static string Confirm = "Confirm";

    public static string RoundsPlayed = "Rounds";
    public static string AverageScore = "Average Score";
    public static string BestScore = "Best";
    public static string ThruScore = "Thru";
    public static string ToParScore = "To Par";
    public static string StrokesScore = "Strokes";
    public static string PointsScore = "Points";
    public static string PlayingAt = "Playing At";
    public static string InProgress = "In Progress";
    public static string Scores = "Scores";

    // Landing Page
    public static string LandingViewItemsTitle = "PLAY";
    public static string LandingGroupTitle = "Solo & Group Play";
    public static string LandingGroupDescription = "Score your round with GPS and stats. Add Games and Challenges with friends for even more excitement.";
    public static string LandingGroupDetail = "1-8";
    public static string LandingCompetitionTitle = "Host a Competition";
    public static string LandingCompetitionDescription = "Create a public or private competition to take on your friends or the world!";
    /// <summary>
    /// These player ranges are fixed literals, unlike the capacity messages in the setup block,
    /// which are built from CompetitionDefaults. They keep their written numbers if those defaults
    /// change.
    /// </summary>
    public static string LandingCompetitionDetail = "2-200";
    public static string LandingCompetitionItemTitle = "Competition Round";
    public static string LandingGroupItemTitle = "Group Round";
    public static string LandingSoloItemTitle = "Solo Round";
    public static string LandingWagerDescription = "Go up against other golf fans for a chance to win cash prizes on pro golf events.";
    public static string LandingWagerDetail = "UK Only";
    public static string LandingViewWagerTitle = "WAGER";
    public static string LandingEndRoundTitle = "Want to start a new round?";
    public static string LandingEndRoundSubtitle = "End Current Round";

    // Round setup
    public static string ReadyToPlay = "You're ready to play";
    public static string SideGameDisabledNotice = "Games and wagers are available for rounds with 2+ golfers";
    public static string TeeOff = "Tee Off";
    public static string On = "On";
    public static string Off = "Off";
    public static string FrontNine = "Front 9";
    public static string BackNine = "Back 9";
    public static string All18 = "All 18";
    public static string NineHoles = "9 Holes";
    public static string EighteenHoles = "18 Holes";
    public static string SelectedCourse = "Selected Course";
    public static string RoundType = "Round Type";
    /// <summary>
    /// The round type labels carry a one-letter code in parentheses. The posting notes in the
    /// Linked Accounts block describe Home, Away and the C code in their own words, so renaming a
    /// type means editing both places.
    /// </summary>
    public static string RoundTypeHome = "Home (H)";
    public static string RoundTypeAway = "Away (A)";
    public static string RoundTypeTournament = "Comp (C)";
    public static string StartingHole = "Starting Hole";
    public static string NumHoles = "Number of Holes";
    public static string SelectedTee = "Selected Tee";
    public static string CourseDetails = "Course Details";
    public static string ScoringSetup = "Scoring Setup";
    public static string GameFormat = "Scoring";
    public static string ScoringTypeStroke = "Stroke";
    public static string ScoringTypeStableford = "Stableford";
    public static string Handicap = "Handicap";
    public static string HandicapEnabledCopy = "Games and wagers use Net scores";
    public static string HandicapDisabledCopy = "Games and wagers use Gross scores";
    public static string ManageGolfers = "Manage Golfers";
    public static string ViewProfile = "View Profile";
    /// <summary>
    /// One slot: with 7 it reads "Hole 7".
    /// </summary>
    public static string HoleTextFormat = "Hole {0}";
    public static string AddGolfer = "Add Golfer";
    public static string RemoveGolfer = "Remove Golfer";
    /// <summary>
    /// The escaped quotes surround the slot, so with X the question ends in "from "X"?". The next
    /// field is the same question without a slot.
    /// </summary>
    public static string RemoveGolferCopy = "Are you sure you want to remove this golfer from \"{0}\"?";
    public static string RemoveGolferCopy2 = "Are you sure you want to remove this golfer?";
    public static string AreYouSureChangeGroup = "Are you sure you want to change to this group?";
    public static string ChangeGroupFull = "This group already has the maximum number of players, select which one to exchange for.";
    public static string AreYouSureChangeGroupConfirm = "Yes";
    public static string InviteToRound = "Invite To Round";
    public static string CompetitionDetails = "Competition Details";
    public static string AutoScoring = "Auto Scoring";
    public static string AutoScoringCopy = "Leave your phone in your pocket and let us automatically score your round. Be sure to keep track on a paper scorecard to double-check your scores at the end of your round.";
    /// <summary>
    /// One slot, wrapped in &lt;b&gt; tags so the value shows bold in a markup view: with 12.3 it
    /// reads "Your handicap is set to &lt;b&gt;12.3&lt;/b&gt;. …".
    /// </summary>
    public static string HandicapHtmlCopy = "Your handicap is set to <b>{0}</b>. If this is incorrect, tap to update";
    /// <summary>
    /// Plain-text counterpart with two slots: the first names what is set and the second its value.
    /// For example, "handicap" and "12.3" give "Your handicap is set to 12.3. If this is incorrect,
    /// tap to update".
    /// </summary>
    public static string HandicapCopy = "Your {0} is set to {1}. If this is incorrect, tap to update";
    public static string HandicapConfirmationMessage = "You can purchase and/or automatically link your Handicap Index® for verification at any time in your Account settings.";
    
    public static string AddGolfersTitle = "Add Golfers";
    public static string AddGolfersCopy = "To access challenges and different game types you need to add golfers who will be involved.";

    public static string SelectGroup = "Select Group";

    // End Round
    public static string EndRoundTitleSaveRound = "Save Round";
    public static string EndRoundTitleScorecardIncomplete = "Scorecard Incomplete";

    public static string EndRoundMessageScoringComplete = "All holes have been scored. Please review your scorecard prior to saving. Once saved you will not be able to modify your score.";
    /// <summary>
    /// The \n\n separates the instruction from the exit option with a blank line. The quoted button
    /// name matches EndRoundActionExitWithoutSaving only because both were written that way, so
    /// renaming that action means editing these messages too.
    /// </summary>
    public static string EndRoundMessageCasualMainPlayerScoringIncomplete = "You have not entered scores for all holes, please add scores for 9 or 18 holes and try again.\n\nIf you would like to exit the round without submitting a score tap Exit Without Saving below. This action cannot be undone.";
    /// <summary>
    /// States the partial-save rule in words (9 holes, or 10 to 17 holes scored). The text only
    /// describes the rule and does not enforce it.
    /// </summary>
    public static string EndRoundMessageCasualMainPlayerNineHolesScored = "You are saving an incomplete scorecard. You can save and post partial rounds for scorecards with 9 holes or 10-17 total holes scored. Do you want to save this round?";
    public static string EndRoundMessageCasualOtherPlayerScoringIncomplete = "Some of the players in your group are missing scores, please add scores for 9 or 18 holes and try again.\n\nIf you would like to exit the round without submitting scores tap Exit Without Saving below. This action cannot be undone.";
    public static string EndRoundMessageCasualOtherPlayerNineHolesScored = "Some of the players in your group are missing scores, please add scores and try again or tap Save 9 Holes below.\n\nIf you would like to exit the round without submitting scores tap Exit Without Saving below. This action cannot be undone.";
    /// <summary>
    /// Refers to the Withdraw button by name, which matches EndRoundActionWithdraw only textually.
    /// This message and the next must be updated if that label changes.
    /// </summary>
    public static string EndRoundMessageCompetitionMainPlayerScoringIncomplete = "You have not entered scores for all holes, please review and try again.\n\nIf you would like to leave the competition without submitting a score tap Withdraw below. This action cannot be undone.";
    public static string EndRoundMessageCompetitionOtherPlayerScoringIncomplete = "Some of the players in your group are missing scores, please review and try again.\n\nIf you would like to the competition without submitting scores tap Withdraw below. This action cannot be undone.";

    public static string EndRoundActionSaveAnyway = "Save Anyway";
    public static string EndRoundActionFinishScoring = "Finish Scoring";
    public static string EndRoundActionSaveNineHoles = "Yes, Continue";
    public static string EndRoundActionExitWithoutSaving = "Exit Without Saving";

    public static string ShareYourRound = "Share your round";
    public static string ShareRound = "Share Round";

    public static string ShareTooltip = "Golfers can join your round by scanning this QR code with their camera app.";

    public static string ScoringAndResults = "Scoring & Results";
    public static string ShareSoloRoundIntro = "Check out the Results from my round!";
    public static string ShareGroupRoundIntro = "Check out the Results from our group round!";
    public static string EndRoundActionWithdraw = "Withdraw";

    public static string EditScore = "Edit Score";
    public static string EnterScore = "Enter Score";

    // Round Options
    public static string RoundOptionsTitle = "Round Options";
    public static string RoundOptionsMessage = "View more options or end the current round.";

    // Active Round Status
    public static string ActiveRoundTitleCasualExistingRoundFormat = "You are currently scoring a round at {0}";
    public static string ActiveRoundTitleCompetitionExistingRoundFormat = "You are currently scoring a round for {0}";
    public static string ActiveRoundMessageEndCasualRoundBeforeContinuing = "To start scoring a new round you must first either save your round or exit round without saving.";
    public static string ActiveRoundMessageEndCompetitionRoundBeforeContinuing = "To start scoring a new round you must first either submit your scores or withdraw.";
    public static string ActiveRoundMessageCasualEndRoundBeforeContinuing = "To start scoring for a competition you must first either save your round or exit round without saving.";
    public static string ActiveRoundMessageCompetitionEndRoundBeforeContinuing = "To start scoring for a new competition you must first either submit your scores or withdraw.";
    /// <summary>
    /// Copied from the readonly ErrorMessageCompetitionConcluded when the type initializes, so both
    /// start with the same text. Because this field is assignable, a later assignment here would
    /// change only this copy.
    /// </summary>
    public static string ActiveRoundMessageCompetitionNotAcceptingSubmissions = ErrorMessageCompetitionConcluded;

    // Manage Golfers
    public static string Golfers = "Golfers";
    /// <summary>
    /// Takes RemoveGolfer's value at initialization. That field is declared above, so the copy is
    /// its initial text, and a later assignment to either field does not affect the other.
    /// </summary>
    public static string ManageGolfersRemoveGolferTitle = RemoveGolfer;
    public static string ManageGolfersRemoveGolferMessage = "Are you sure you want to remove this golfer?\n\nScoring and stats will be deleted for this golfer for this round, and they will be removed from associated games and challenges.";
    public static string ManageGolfersLeaveRoundTitle = "Leave the Round";
    public static string ManageGolfersLeaveRoundMessage = "Are you sure you want leave this round?\n\nScoring, stats, games and challenges will be abandoned.";
    public static string ManageGolfersChangesCopy = "Changes to Selected Tee and Player Handicap will adjust Course HCP for this round.";
    public static string ManageGolfersSaveChanges = "Save Changes";

    public static string GamesAndChallenges = "Games & Challenges";
    public static string GamesAndWagers = "Games & Wagers";
    public static string FinalResultsBtnText = "View Results";
    public static string GamesFinalResultsErrorMsg = "An error occurred while preparing the Final Results screen. Please try again later";

    public static string GamesFinalResultsTitle = "Final Challenge Results";

    // Scores & Games screen
    public static string ScoresAndGames = "Scores & Games";
    public static string SelectChallengesTitleText = "Add Challenges";
    public static string SelectChallengesDescriptionText = "Tap on a Round Challenge below, add a Challenge Amount, and take your game to the next level.";
    public static string SelectChallengesSelectedSectionTitleText = "ACTIVE CHALLENGE(S)";

    public static string OptedOutChallengesText = "Did not participate in Challenges";
    public static string ChallengeEarningsHeader = "Total Earnings";
    public static string ScoresPendingWarning = "Scores Pending";
    public static string PendingResults = "Pending Results";
    public static string PendingResultsNoticeHeader = "Results Pending";
    public static string PendingPayoutsNoticeHeader = "Payouts Pending";
    public static string PayoutsOwes = "OWES";
    public static string PayoutsOwe = "OWE";
    public static string PayoutsYou = "You";
    public static string PayoutsEmptyMessage = "No payouts required. Add a friendly wager to games on your next round!";
    public static string PendingPayoutsNoticeBody = "Get notified when results are final?";
    public static string PendingResultsNoticeBody = "Final results will be available after all scores are saved. Allow notifications to get updated.";
    public static string PendingResultsNoticeBodyWithPermission = "Final results will be available after all scores are saved.";
    /// <summary>
    /// The &lt;u&gt; tags make the phrase look like a tappable link in a markup view. The tags are
    /// part of the value.
    /// </summary>
    public static string PendingResultsNotificationHTML = "<u>Allow Notifications</u>";
    public static string FinalResults = "Final Results";
    public static string Results = "Results";

    public static string ScoreSavedMsg = "Score saved to your Round History";

    public static string NoChallengesWonText = "No Challenges Won";

    /// <summary>
    /// Two slots: 5 and 3 give "5 UNITS X (3) GAMES". The text only shows the factors; nothing here
    /// multiplies them.
    /// </summary>
    public static string ChallengeTotalAmountDescription = "{0} UNITS X ({1}) GAMES";

    public static string GamesChallengesPrimaryAction = "Add Game & Wager";

    public static string SideGamePrimaryAction = "Add Game";

    public static string ChallengeSectionTitle = "Add Challenge";

    public static string ChallengeSectionDescription = "How much will each game be worth? (Optional)";

    public static string MyPayoutsHeader = "MY PAYOUTS";
    public static string OtherPayoutsHeader = "OTHER PAYOUTS";

    // Scorecard
    public static string GPS = "GPS";
    public static string Scorecard = "Scorecard";
    public static string Confirmation = "Confirmation";
    public static string Hole = "Hole";
    public static string Par = "Par";
    /// <summary>
    /// Same text as the HCP const near the top, but this is an assignable field, so the two are
    /// independent values.
    /// </summary>
    public static string Hcp = "HCP";
    public static string HCPIndex = "HCP Index";
    public static string GrossScore = "Gross Score";
    public static string NetScore = "Net Score";
    public static string NetScoring = "Net Scoring";
    public static string Points = "Points";
    public static string ReviewBeforeSaving = "Please review your scorecard prior to saving. Once saved you will not be able to modify your score.";
    public static string ReviewBeforeSubmitting = "Please review your scorecard prior to submitting. Once submitted you will not be able to modify your score.";
    public static string YourScorecardAlreadySaved = "Your scorecard has already been saved. You cannot modify your score at this time.";
    public static string YourScorecardAlreadySubmitted = "Your scorecard has already been submitted. You cannot modify your score at this time.";
    public static string YourScorecardWasSaved = "Your scorecard, including games and challenges, has been saved to your Round History.";
    public static string YourScorecardWasSubmitted = "Your scorecard has been submitted.";
    public static string ScorecardMyGroupName = "My Group";
    public static string QuickScoringLabel = "Quick Scoring";
    public static string StatsScoringLabel = "Stats & Scoring";
    /// <summary>
    /// One slot: with 2 it reads "Group 2". ScorecardMyGroupName above is a separate fixed label.
    /// </summary>
    public static string ScorecardGroupName = "Group {0}";

    public static string NotificationAlertTitle = "Live Scoring Disabled";

    public static string NotificationAlertClose = "Close";
    public static string NotificationAlertEnable = "Enable";

    public static string NotificationAlertBody = "Live scoring is unavailable because your Notifications are turned off. Please re-enable Compete Notifications to get live score updates.";
    public static string RoundHistory = "Round History";
    public static string NoRoundHistoryTitle = "No Rounds Scored";
    public static string NoRoundHistoryDetails = "You can view the scorecard for any rounds you've played here.";

    // Profile Area
    public static string RoundSettings = "Round Settings";
    public static string UnitOfMeasure = "Unit of Measure";
    public static string Yards = "Yards";
    public static string Meters = "Meters";
    /// <summary>
    /// A single em dash, a different character from the ASCII hyphen in Dash near the top, so
    /// comparing one against the other never matches.
    /// </summary>
    public static string ValuePlaceholder = "—";
    /// <summary>
    /// Custom numeric format inside the item, with at least one digit before the point and exactly
    /// one after. For example, 3.456 gives "3.5 mi" and 12 gives "12.0 mi". The unit is fixed in
    /// the text whatever the Yards/Meters setting is.
    /// </summary>
    public static string DistanceTextFormat = "{0:0.0} mi";

    public static string NearestCourses = "Nearest Courses";
    public static string SearchResults = "Search Results";

    // Unregistered Login In Required
    public static string SignInPlayRoundTitle = "Play a Round";
    public static string SignInPlayRoundDescription = "You must log in or create an account to start your round.";
    public static string SignInRoundHistoryTitle = "View Round History";
    public static string SignInRoundHistoryDescription = "You must log in or create an account to view your round history.";
    public static string SignInRoundStatsTitle = "Round Statistics";
    public static string SignInRoundStatsDescription = "You must log in or create an account to view statistics and round history.";
    public static string SignInRoundProfileTitle = "My Profile";
    public static string SignInRoundProfileDescription = "You must log in or create an account to view or manage your profile.";
    public static string SignInRoundInvitationsTitle = "Invitations";
    public static string SignInRoundInvitationsDescription = "You must log in or create an account to view invitations.";

    // Generic Error Messages
    public static string ErrorMessageUnknown = "An unexpected error has occurred.";
    public static string ErrorMessageApiError = "Oops, something went wrong.";
    public static string ErrorMessageBadRequest = "Unable to proceed. Please try again";
    public static string ErrorMessageNoInternet = "Internet connection is not available.";
    public static string ErrorMessageTimeout = "Check network connection and try again.";

    public static string ErrorTitleMissingUserProfile = "Unable to Retrieve User";
    public static string ErrorMessageMissingUserProfile = "An error occurred while loading the user profile.";
    public static string ErrorTitleLocationUnavailable = "Unable to obtain your current location.";
    public static string ErrorMessageLocationUnavailable = "Check your GPS settings or availability and try again.";

    // Native Dialog
    public static string DialogActionOK = "OK";
    public static string DialogActionYes = "Yes";
    public static string DialogActionNo = "No";
    public static string DialogActionClose = "Close";
    public static string DialogActionCancel = "Cancel";
    public static string DialogActionRemove = "Remove";
    public static string DialogActionDelete = "Delete";
    public static string DialogActionSave = "Save";
    public static string DialogActionContinue = "Continue";
    public static string DialogActionAccept = "Accept";
    public static string DialogActionEdit = "Edit";


    // Login Required
    public static string LogIn = "Log In";
    public static string LogInRequired = "Log In Required";
    public static string YouMustBeSignedIn = "You must be log-in or create an account to access this feature.";

    // Friend Selection
    public static string GuestInviteSectionDescription = "Enter guest details below or <span style=\"color: #C7820F;\">add from contacts</span>";
    public static string EmailInviteSectionDescription = "Enter a valid email address below or <span style=\"color: #C7820F;\">add from contacts</span> to invite friends to this competition.";
    public static string GuestInviteSectionTitle = "Guest Information";
    public static string GuestInviteSectionModifyTitle = "Modify Guest Information";
    public static string EmailInviteSectionTitle = "Invite by Email";
    public static string EmailInviteSectionModifyTitle = "Modify Invite by Email";
    public static string GuestInviteSectionActionTitle = "Add Guest";
    public static string EmailInviteSectionActionTitle = "Add to Invites";
    public static string InviteByEmailErrorMessage1 = "This golfer is already on the invite list.";
    public static string InviteByEmailErrorMessage2 = "This golfer email is already on the invite list.";
    public static string InviteByEmailErrorMessageEmail = "Please enter a valid email address.";
    /// <summary>
    /// Ends in \n, as do the handicap and gender messages below, so anything appended after it
    /// starts on a new line. The email message above has no trailing newline.
    /// </summary>
    public static string InviteByEmailErrorMessageName = "Please enter a valid name.\n";
    public static string InviteByEmailErrorMessageHcp = "Please enter a valid handicap.\n";
    public static string InviteByEmailErrorMessageGender = "Please select a gender.\n";
    public static string InviteByEmailFullNameLabel = "Full Name";
    public static string InviteByEmailFirstNameLabel = "First Name (required)";
    public static string InviteByEmailLastNameLabel = "Last Name (required)";
    public static string InviteByEmailHcpLabel = "HCP";
    public static string InviteByEmailGenderLabel = "Gender";
    public static string Male = "Male";
    public static string Female = "Female";
    public static string InviteByEmailEmailLabel = "Email Address (Optional)";

    public static string CreateCompTitle = "SET UP";
    public static string CreateCompSubtitle = "Competition";
    public static string CreateCompDescription = "Challenge your friends, your city, or the world in just a few easy steps. Get started below by choosing to make this event public or private.";
    public static string CreateCompTypeTitle = "Competition Type";
    public static string CreateCompPublicDescription = "Anyone will be able to see your competition and search for it, even if you aren't friends.";
    public static string CreateCompPrivateDescription = "Only invited players will see your competition. You can choose to let players invite friends.";
    public static string CreateCompSearchCourseEmptyMessage = "0 courses found.";
    public static string CreateCompSearchCourseVirtualTitle = "Virtual Course";
    public static string CreateCompSearchCourseVirtualMessage = "This will allow all competitors to choose their own course and compete from anywhere.";
    public static string JoinCompetitionJoinCodeMessage = "To join this private competition, please enter its code below.";
    public static string JoinCompetition = "Join Competition"; 

    public static string RateAppTitle = "Are you enjoying CYLERA Compete?";
    public static string RateAppMessage = "If you're enjoying this app, please support us by leaving a review on the App store.";
    public static string RateAppBtnTitle = "RATE APP NOW";
    public static string RateAppFeedbackBtnTitle = "SEND FEEDBACK";
    public static string RateAppFeedbackTitle = "What can we improve?";
    public static string RateAppFeedbackMessage = "Whether it's a bug or feature request we want to hear from you!";
    public static string RateAppFeedbackSuccessTitle = "Feedback Sent";
    public static string RateAppFeedbackSuccessMessage = "Thanks for taking the time to send us feedback.";
    public static string RateAppFeedbackSuccessBtnReturn = "RETURN HOME";

    public static string SuggestedFriendsSectionTitle = "Suggestions for You";
    public static string SuggestedFriendsPrimaryActionText = "Send Request";
    public static string SuggestedFriendsDisableActionText = "Sent";
    public static string NotificationSuggestedFriendsTitle = "Golfers You May Know";
    public static string CompetitionHomeSuggestedFriendsTitle = "Suggested Friends";

    public static string FriendSelectionEmailHeader = "INVITE BY EMAIL";
    public static string FriendSelectionGuestHeader = "ADD A GUEST";
    public static string FriendSelectionCyleRaHeader = "ADD GOLFERS";
    public static string FriendSelectionRecentHeader = "RECENT GOLFERS";
    public static string FriendSelectionAllHeader = "ALL FRIENDS";
    public static string FriendSelectionEmailItemTitle = "Invite a Friend";
    public static string FriendSelectionGuestItemTitle = "Add Golfer as a Guest";
    public static string AddGuests = "Add Guests";

    // Competition Details
    public static string Public = "Public";
    public static string Private = "Private";
    public static string PrivateRoundHeader = "Private Round";
    public static string PrivateRoundDescription = "Sharing features are disabled for private rounds. Make this round public to add golfers via QR code and share invite links.";

    /// <summary>
    /// Three slots: {0} on the first line, then {1} and {2} on the second separated by a bullet. A,
    /// B and C give "A\nB • C".
    /// </summary>
    public static string RoundDescriptionFormat = "{0}\n{1} • {2}";

    // Friend Selection Dialog
    public static string FriendSelectionEmailActionItemTitle = "Invite";
    public static string FriendSelectionGuestActionItemTitle = "Add";
    /// <summary>
    /// The \r\n followed by a space breaks the text into two lines, and the second line begins with
    /// that space. The empty-state message below uses the same pattern.
    /// </summary>
    public static string FriendSelectionEmptyItemTitle = "Oops! Looks like you aren't\r\n connected to any friends";
    public static string FriendSelectionEmptyItemMessage = "Once you have added friends\r\n you will be able to send invites";
    public static string FriendSelectionFindFriendButtonTitle = "Find Friends";
    public static string FriendSelectionEmailCardTitle = "MANUALLY INVITE";
    public static string FriendSelectionGuestCardTitle = "Add a Guest Round";
    public static string FriendSelectionEmptySearchMessage = "No Results.";

    public static string AddGuestEmailPlaceholder = "Email Address (Optional)";

    // Round Details
    public static string ScanToAdd = "Scan to Add";
    public static string ShareLink = "Share Link";

    // ----------------------------------------------------------
    // SECTION: Round Private / Full
    // ----------------------------------------------------------

    public static string RoundPrivate = "Sorry, this round is private";
    public static string RoundPrivateDetail = "We couldn't add you to the round because it's set to Private. Please ask the organizer to check the settings and try joining again.";

    public static string RoundFull = "Sorry, this round is full";
    public static string PublicRound = "Public Round";
    public static string PublicDescription = "Golfers can join this round by scanning the QR code or by opening the shared link. You can prevent golfers from using the link/joining by changing the setting back to “Private”.";
    public static string PrivateRound = "Private Round";
    public static string PrivateDescription = "Golfers can only join this round if they are invited directly (Add Golfers). Change setting to “Public” to use QR Code and shared link.";
    public static string RoundFullDetail = "We couldn't add you to the round because all tee groups are full. Please ask the organizer to check the golfer settings and try joining again.";

    public static string JoinMyRound = "Join My Round!";

    // ----------------------------------------------------------
    // SECTION: Side Games Select 
    // ----------------------------------------------------------

    public static string SideGamesSelectTitle = "Select Games";
    public static string SideGamesSelectDescription = "Select the game(s) you would like to play. You can add Challenges to each game in the next step.";
    public static string SideGamesSelectSelectedTitle = "SELECTED GAME(S)";
    public static string SideGamesPrimaryAction = "Continue";

    /// <summary>
    /// One slot at the start: with X it reads "X Game Already Added". The next message names the
    /// two categories in its own text.
    /// </summary>
    public static string SideGameLimitSelectionTitle = "{0} Game Already Added";
    public static string SideGameLimitSelectionMessage = "Only one game from each category (Compete and Traditional) may be added to your round.";

    public static string SetupRoundGameSectionRemoveMessage = "Do you want to remove this game?";
    public static string SideGamesRemoveGameTitle = "Remove Game";

    // ----------------------------------------------------------
    // SECTION: Create Challenge Page
    // ----------------------------------------------------------

    public static string CreateChallengeGameSectionTitle = "GAME SELECTED";
    public static string CreateChallengeAmountSectionTitle = "CHOOSE AN AMOUNT";
    public static string CreateChallengePrimaryActionText = "Add Challenge";
    public static string CreateChallengeAmontSectionDescription = "How much is each Game worth?";
    /// <summary>
    /// Three slots: A, B and 3 give "A Per Game * B (3) Games =". The text stops at "=" and
    /// computes nothing, so any total has to be shown by whoever formats it.
    /// </summary>
    public static string CreateChallengeTotalAmountDescription = "{0} Per Game * {1} ({2}) Games =";
    /// <summary>
    /// One slot inside the parentheses: with 3 it reads "x (3) Games".
    /// </summary>
    public static string CreateChallengeStagesCountText = "x ({0}) Games";

    // ----------------------------------------------------------
    // SECTION: Setup Round Challenge Section
    // ----------------------------------------------------------
    public static string SetupRoundChallengeSectionTitle = "Confirm Challenges";
    public static string SetupRoundChallengeSectionDescription = "You've been invited to participate in the following challenges. You can select which ones you want to buy into or decline.";
    public static string SetupRoundChallengeSectionRemoveMessage = "Do you want to remove this challenge from the game?";

    // ----------------------------------------------------------
    // SECTION: Player List
    // ----------------------------------------------------------

    public static string PlayerListTitle = "Player List";
    public static string PlayerListInvitedTabTitle = "Invited";
    public static string PlayerListRegisteredTabTitle = "Registered";
    public static string PlayerListDeclinedTabTitle = "Declined";
    public static string PlayerListInviteBtnText = "Invite More";

    // ----------------------------------------------------------
    // SECTION: Round History
    // ----------------------------------------------------------
    public static string RoundHistoryRemoveRoundDialogTitle = "Delete Round?";
    public static string RoundHistoryRemoveRoundDialogMessage = "Are you sure you want to delete this round? The round will be permanently removed from your personal Round History.";

    public static string ScorecardGuestTooltipText = "You can add the guest email here.";

    // ----------------------------------------------------------
    // SECTION: Scorecard View Page
    // ----------------------------------------------------------
    public static string ScorecardGuestOptionsTitle = "Scorecard Sharing";
    public static string ScorecardGuestOptionShareText = "Update Guest";
    public static string ScorecardGuestPopupShareTitle = "Update Guest Email";
    public static string ScorecardGuestPopupShareSubtitle = "Add an email for your Guest to share scoring and results. An invite to this round, or completed scorecard, will be available for the GOLF account with a matching email.";
    public static string ScorecardAddToRoundHistory = "Add to Round History";
    public static string ScorecardDelete = "Delete Scorecard";

    public static string ScorecardHeaderParLabelMultiplesPar = "Par M/F";

    public static string ScorecardAlertFullGroupTitle = "Information Alert";
    public static string ScorecardAlertFullGroupMessage = "No more groups can be created, or information is still being loaded. Please try again in a few seconds.";
    /// <summary>
    /// An array built at initialization from Scorecard and GamesAndChallenges, both declared above.
    /// It holds their values as read at that moment, in that order, so later assignments to those
    /// fields do not reach it. It is one shared array instance, so writing an element changes it
    /// for every reader.
    /// </summary>
    public static string[] ScoresGamesTabTitles = new string[] { Scorecard, GamesAndChallenges };

    public static string InviteError = "Invite Error";
    public static string DeclineGroupInviteTitle = "Decline Invite?";
    public static string DeclineGroupInviteMessage = "You will be unable to join this Group Round if you decline the invite.";
    public static string DeclineGroupInvite = "Decline Invite";

    // ----------------------------------------------------------
    // SECTION: Linked Accounts
    // ----------------------------------------------------------
    public static string LinkedToCompeteAccount = "Linked to your Compete Account";
    public static string LinkedAccountsLinkYourHandicap = "Link your Handicap Index® to your CyleRa Compete account for score-posting and other features.";
    public static string LinkedAccountsHandicapId = "Handicap I.D.";
    public static string LinkedAccountsStatus = "Status:";
    public static string LinkedAccountsMyHandicapIndex = "My Handicap Index®";
    public static string LinkedAccountsUnlinkAccountTitle = "Unlink Your Account?";
    public static string LinkedAccountsCancelPendingTitle = "Cancel Link Request?";
    public static string LinkedAccountsCancelPendingMessage = "You have a pending request to link your account with the handicapping service provider. Continuing will cancel your request and you'll have to submit a new request to link them in the future.";
    public static string LinkedAccountsUnlinkAccountMessage = "Unlinking your account from your Handicap Index® will disable Handicapping features. You will have to re-link your account if you wish to continue using Handicapping features in the future.";
    public static string LinkedASccountsConfirmAndUnlink = "Confirm & Unlink";
    public static string LinkHandicapFooterTitle = "Get a Handicap Index";
    public static string LinkHandicapDialogTitle = "Privacy & Data Sharing";
    /// <summary>
    /// Two interpolated paragraphs joined with +, evaluated once at initialization. The first link
    /// reads the PrivacyPolicyUrl static field, which must stay declared above this field. The
    /// second reads the const privacy address near the top, whose position does not matter. The
    /// &lt;p&gt;, &lt;br&gt; and anchor tags only take effect in a markup-rendering view.
    /// </summary>
    public static string LinkHandicapDialogDescription = $"<p align=left>By clicking Agree & Continue I agree for CyleRa to share my golfer profile and scoring information with USGA for verification purposes and to allow me to access and post handicap and scoring information via World Handicap System™, in accordance with <a href={PrivacyPolicyUrl}>CyleRa’s Privacy Policy</a>.</p> <br>" +
                                                          $"<p align=left>USGA will process and may further share any information about me it holds or collects through this integration with third parties, such as regional associations, member clubs, golfers and approved technology providers, as necessary for general handicap administration and governance purposes and in accordance with its <a href={USGAPrivacyPolicyURL}>Privacy Policy</a>.</p>";
    public static string LinkHandicapDialogAccept = "Agree & Continue";
    public static string ViewHandicapHomepage = "View Handicap Homepage";
    public static string Update =  "Update";
    public static string AboutHandicapIndex = "About your Handicap Index®";
    public static string AboutHandicapIndexSup = "About your Handicap Index<sup><small>®</small></sup>";
    /// <summary>
    /// Two literal paragraphs joined by &lt;br&gt;&lt;br&gt;. The anchor points at an app-scheme
    /// address rather than a web page, so it does nothing useful in a view that only follows web
    /// links.
    /// </summary>
    public static string HandicapIndexInfoHTML = "Net Scores for this round will be calculated using your Handicap Index from the USGA." + "<br><br>" +
                                "If there is an issue with the linked Handicap Index, you may unlink it from the <a href=compete://linkedAccounts>linked accounts</a> screen.";
    public static string LinkHandicapError = "There was an error linking your handicap";
    public static string LinkHandicapRetry = "Please double check your Handicap ID and email, and try again.";
    public static string LinkHandicapPurchaseHandicapUrl = "https://getahandicap.usga.org/";

    public static string LinkHandicapPostScore = "Post Score";
    public static string LinkHandicapPostHandicapIndex = "Post to Handicap Index®";
    public static string LinkHandicapPostScoreHeader = "Post this score?";
    public static string LinkHandicapPostScoreDetail = "By continuing, this round will be posted to your Handicap Index®.";
    public static string LinkHandicapPostScoreRoundTypeDetail = "Use \"Home\" for scores at your home course. Use \"Away\" for all others.";
    /// <summary>
    /// Built once by appending a sentence to LinkHandicapPostScoreRoundTypeDetail, declared just
    /// above. It keeps that field's text as read at initialization, so rewording the shorter
    /// message leaves this copy as it was until the type initializes again.
    /// </summary>
    public static string LinkHandicapPostScoreRoundTypeDetailWithTourney = LinkHandicapPostScoreRoundTypeDetail + " Competition scores are posted as “C” (Competition).";
    public static string LinkHandicapKey = "USGA Handicap Index® data is used";
    public static string NullHandicapAlertTitle = "Notice";
    public static string NullHandicapAlertMessage = "Only 9-hole and 18-hole scorecards can be posted until you’ve received your first Handicap Index® revision.";

    public static string PostScoreGenericErrorTitle = "Something went wrong";
    public static string PostScoreGenericErrorMessage = "You can try to submit this score later by viewing the round from Round History.";

    // Handicap Homepage
    public static string AddYour = "Add your ";
    public static string PlusHandicapSwitchLabel = "Plus (+) HCP";
    public static string PlusHandicapIndexSwitchLabel = "Plus (+) H.I.™";
    /// <summary>
    /// These ranges are literals in the text. The limits 0.0 to 54.0 and +9.9 to +0.1 are not tied
    /// to any value or check in this class, so a changed limit has to be retyped here.
    /// </summary>
    public static string HandicapRangeText = "Enter a value between 0.0 and 54.0";
    public static string PlusHandicapRangeText = "Enter a value between +9.9 and +0.1";

    //CyleRa Pools 
    public static string PoolsTermsHeader = "Before we get started...";
    public static string PoolsTermsText = "I agree that CyleRa Compete may share my information, including account details, precise location and wager information, with Who Knows Wins LTD to connect my accounts and to provide the best user experience.";
    public static string PoolsAcceptBtn = "Accept & Continue";
    /// <summary>
    /// The span's inline style colors and bolds the policy phrase, using the same color value as
    /// the other colored spans in this class.
    /// </summary>
    public static string PoolsTermsPrivacyPolicy = "Visit Who Knows Win's <span style=\"color: #C7820F;\"><b>Privacy Policy</b></span> to learn more about how it uses your information.";
    public static string PoolsCreateAccountHeader = "Get in the game...";
    public static string PoolsCreateAccountDescription = "Create an account with <b>Who Knows Wins&reg;</b> and wager on the biggest events in professional golf";
    public static string PoolsLogIntoDescription = "Log into <b>Who Knows Wins&reg;</b> and wager on the biggest events in professional golf";
    public static string PoolsCreateAccountBtn = "Create an Account";
    public static string PoolsLogInAccountBtn = "Log In";
    /// <summary>
    /// A full HTML paragraph with inline centering style. The \" escapes keep the attribute quotes
    /// inside the C# literal, and the markup only takes effect in a view that renders HTML.
    /// </summary>
    public static string PoolsLoginLink = "<p style=\"position: realtive; text-align:center;\">Already have an account? <span style=\"color: #C7820F;\"><b>Log In</b></span></p>";
    public static string PoolsManageAccountsLink = "<p style=\"position: realtive; text-align:center;\"><span><b><u>Manage Linked Accounts</u></b></span></p>";
    public static string PoolsSigninBtn = "Sign In";
    public static string PoolsSignUpLink = "New to Who Knows Wins? <span style=\"color: #C7820F\">Sign Up</span>";
    public static string PoolsEmailHint = "Email Address";
    public static string PoolsPasswordHint = "Password";
    /// <summary>
    /// Underlined with &lt;u&gt; so it reads like a link in a markup view. The tags are part of the
    /// value.
    /// </summary>
    public static string PoolsForgotPassword = "<u>Forgot Password</u>";
    public static string PoolsTermsLink = "Terms of Use";
    public static string PoolsPrivacyPolicyLink = "Privacy Policy";
    public static string PoolsGambleAwareText = "Players must be 18+";
    public static string MELRONIXWebViewTitle = "Return to Compete";
    public static string PoolsErrorLoginFailedTitle = "Login Unsuccessful";
    public static string PoolsErrorLoginFailedMessage = "We're unable to sign you in at the moment, please try again later. Continue with alternate login?";
    public static string PoolsErrorAccountLinkingFailedTitle = "Account Linking Failed";
    public static string PoolsErrorAccountLinkingFailedMessage = "We couldn’t link your account at this time. It might be because the account is linked to another user, or due to some other error. Continue with alternate login?";

    //Settings Landing
    public static string PrivacySettings = "Social Preferences";
    public static string NotificationSettings = "Notification Settings";
    public static string YourData = "Your Data";
    public static string ConnectedAccounts = "Linked Accounts";
    public static string ConnectedAccountsEmptyTitle = "No third-party links are available";
    public static string ConnectedAccountsEmptyMessage = "Some links may be unavailable if you have Location Permissions disabled. Please ensure your device Location Services are enabled and permission has been granted for GN Compete.";
    public static string MELRONIXAccountSubText = "Your GOLFID is shared with Who Knows Wins for identity and account verification as a requirement to participate in wagering features.";
    public static string DisconnectAlertTitle = "DisconnectAccounts?";
    public static string DisconnectBtnLabel = "Disconnect";
    public static string MELRONIXSignUpTitle = "Link your Who Knows Wins Account";
    public static string MELRONIXSignUpBody = "Go to the Wager section on the Play tab to link your Who Knows Wins account.";
    public static string MELRONIXDisconnectAlertBody = "Disconnecting your GOLF and Who Knows Wins accounts means you cannot participate in Wagers.  You will be required to re-link account to participate in the future";
    public static string YourDataUrl = "https://www.account.example/account/datamanagement";
}
