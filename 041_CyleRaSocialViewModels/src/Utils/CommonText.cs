/*
 * Holds the user-facing texts of the social screens as static members, grouped by screen. Most are
 * expression-bodied properties that are rebuilt on every read, so those built from BrandName,
 * ErrorUnknown or PrivacyPolicyLinkText follow their current values. Members declared with "=" are
 * fields set once when the class is first used, and some of them can be reassigned. Texts holding
 * {0}, {1} or {2} are templates for string.Format. Texts with <b>, <font> or </br> carry inline
 * HTML-style tags.
 */
namespace CyleRa.Social.ViewModels.Utils
{
    public static class CommonText
	{
        // Global App Tokens
        public static string BrandName = "CyleRa";
        /// <summary>
        /// A writable field holding a link destination. PrivacyPolicyLinkText supplies only the
        /// label that the privacy description shows.
        /// </summary>
        public static string PrivacyPolicyDestinationUrl = "https://www.privacy-portal.example/privacy?brandA=Golf&intake=Golf";

        // Friend Search
        public static string FindFriendTitle => "Find Friends";
        /// <summary>
        /// Spells out the brand literally rather than reading BrandName, so a change to BrandName
        /// does not reach this tab label.
        /// </summary>
        public static string FindFriendTab1 => "CyleRa";
        public static string FindFriendTab2 => "Contacts";
        public static string FindFriendGnPlaceholder => "Search by name or email";

        // Import Contacts        
        public static string ImportContactsError => "We're sorry, in order to import your contacts you must first allow CyleRa to access your contacts. Go to your devices settings to turn on permissions. ";

        /// <summary>
        /// ErrorUnknown is reused by FriendRequestError2 further down, so editing it changes both
        /// texts.
        /// </summary>
        public static string ErrorNoInternet => "Internet is not available.";
        public static string ErrorUnknown => "An unexpected error has occurred.";
        public static string ErrorReservationFull => "The reservation is already full, unable to invite additional people.";
        public static string ErrorAuthenticationRequired => "User needs authentication";
        public static string ErrorUserNotFound => "User not found";
        public static string AcknowledgeDialogAction => "OK";
        public static string ErrorActionClose => "Close";

        // Privacy Settings
        public static string PrivacySettingsTitle => "Social Preferences";
        /// <summary>
        /// Built on each read by adding PrivacyPolicyLinkText and a period, so with the current
        /// label the text ends "view our Privacy Policy - New.".
        /// </summary>
        public static string PrivacySettingsDescription => "Determine who can see your information and how you interact with other users. Click here to view our " + PrivacyPolicyLinkText + ".";
        public static string PrivacyPolicyLinkText => "Privacy Policy - New";

        // Friend Invites
        public static string NoPendingFriendRequestTitle => "Golf is better with friends!";
        public static string NoPendingFriendRequestSubTitle => "You currently have no friend requests.";
        public static string NoPendingFriendRequestBtn => "Find Friends";

        // Notifications
        public static string NotificationsTitle => "Invites";
        public static string NotificationsRemove => "Remove";
        public static string NotificationsLoginTitle => "Log in to see notifications";
        public static string NotificationsLoginSubTitle => "You must be logged in to view notifications";
        public static string NotificationsLoginBtn => "Log in";

        // Friend Requests
        public static string FriendRequestTitle => "Friend Requests";

        /// <summary>
        /// The embedded "\n" breaks force these titles onto two lines; the "2" pair below speaks of
        /// having no friends rather than no requests.
        /// </summary>
        public static string FriendRequestEmptyTitle => "Golf is better\nwith friends!";
        public static string FriendRequestEmptySubtitle => "You currently have\nno friend requests.";
        public static string FriendRequestEmptyTitle2 => "Oops! Looks like you aren't connected\nto any friends.";
        public static string FriendRequestEmptySubtitle2 => "Once you have added friends\nyou will be able to send invites.";

        public static string FriendRequestEmptyTextBtn => "Find Friends";

        // First Time User Experience messages
        public static string AppInviteShareText => $"Join me on {BrandName} and get into the competition! " +
            $"Download the app and create an account so we can make the most of our next tee time.";

        /// <summary>
        /// Like AppInviteShareText, this text puts in BrandName each time it is read.
        /// </summary>
        public static string AppInviteDescriptionText => $"Send your friends an invitation to {BrandName}";
        public static string NoResultsText => "No results found. Launch a new search or Invite Friends.";

        // Tee time invite
        public static string InvitePlayRequestTitle => "Invites";      

        // Friend list paging
        public static string LoadMoreText => "See more...";

        // Notification component
        public static string NotificationErrorUnknown => "An unexpected error has occurred.\nPlease pull to retry.";

        /// <summary>
        /// Same words as NoPendingFriendRequestTitle on one line, whereas FriendRequestEmptyTitle
        /// splits them with "\n".
        /// </summary>
        public static string FriendSearchPanelTitle => "Golf is better with friends!";
        public static string FriendSearchPanelSubTitle => "To find and connect with friends type their name or email address into the search bar above.";

        public static string FriendStatusErrorMessage => "An unexpected error has occurred"; 

        public static string LoginNeeded => "Log in required";

        // ReservationView component
        public static string ReservationTitlePlay => "Invite Friends To Join This Round";
        /// <summary>
        /// Both "Max" titles share the text "Invites Sent".
        /// </summary>
        public static string ReservationTitlePlayMax => "Invites Sent";       
        /// <summary>
        /// The interpolated string has no holes, so the $ changes nothing and the bold tags stay in
        /// the text as written.
        /// </summary>
        public static string ReservationTitleSplit => $"<b>Split This Round With Friends</b>";
        public static string ReservationTitleSplitMax => "Invites Sent";
        
        public static string ReservationTitleFull => "Grab your clubs! Your group is ready to go.";
        public static string ReservationTitlePast => "How was your round?";
        public static string ReservationTitlePastSplit => "How about a mulligan?";
        public static string ReservationTitlePastPlay => "How about a mulligan?";
        public static string ReservationTitleDefault => "Next Time Invite Your Friends!";
        public static string ReservationTitleInviteeRoundInvite => "Grab your clubs! Your spot is reserved.";
        public static string ReservationTitleInviteeSplit => "Grab your clubs! Your spot is reserved.";        
        public static string ReservationDescriptionPastSplit => "You played a round with friends and split the cost.";        
        public static string ReservationDescriptionPastSplit2 => "Looks like no one accepted your invite to play and split the cost for this round. Next time remind your friends to accept your invite so they can get easy access to tee time info, earn rewards and more!";        
        public static string ReservationDescriptionPastPlay => "You played a round with friends.";        
        public static string ReservationDescriptionPastPlay2 => "Looks like no one accepted your invite to play for this round. Next time remind your friends to accept your invite to get easy access to tee time info, directions and more!";        
        /// <summary>
        /// Takes one value, {0}, which is shown in bold.
        /// </summary>
        public static string ReservationDescriptionFull => "You have filled your <b>{0}</b>. Enjoy your round!";
        public static string ReservationDescriptionInvite2 => "Looks like you didn't invite any friends to join this round. Next time invite your friends to split the cost or just invite them to play and share round information.";
        /// <summary>
        /// Word for word the same text as ReservationDescriptionInvite2Single0.
        /// </summary>
        public static string ReservationDescriptionSplit2Single0 => "You have sent the maximum amount of invites, to invite more golfers please remove a pending invite first. Each golfer will be able to accept on a first come, first serve basis. Once they accept the reservation will show up on their account.";
        /// <summary>
        /// Single and Plural differ only in "friend" versus "friends", so the number placed in {0}
        /// decides which one reads correctly.
        /// </summary>
        public static string ReservationDescriptionSplit2Single => "Invite up to <b>{0} friend</b> to play and split the cost of your round. Each golfer will have the ability to accept on a first come, first serve basis. Once they accept and pay the reservation will show up on their account. You will be charged for any remaining spots shortly before your tee time.";
        public static string ReservationDescriptionSplit2Plural => "Invite up to <b>{0} friends</b> to play and split the cost of your round. Each golfer will have the ability to accept on a first come, first serve basis. Once they accept and pay the reservation will show up on their account. You will be charged for any remaining spots shortly before your tee time.";
        public static string ReservationDescriptionInvite2Single0 => "You have sent the maximum amount of invites, to invite more golfers please remove a pending invite first. Each golfer will be able to accept on a first come, first serve basis. Once they accept the reservation will show up on their account.";
        public static string ReservationDescriptionInvite2Single => "Invite up to <b>{0} more friend</b> to play this round. Each golfer will be able to accept on a first come, first serve basis. Once they accept the reservation will show up on their account.";
        public static string ReservationDescriptionInvite2Plural => "Invite up to <b>{0} more friends</b> to play this round. Each golfer will be able to accept on a first come, first serve basis. Once they accept the reservation will show up on their account.";
        /// <summary>
        /// Like ReservationDescriptionInvite2Plural but without "more", for a count that is not in
        /// addition to earlier invites.
        /// </summary>
        public static string ReservationDescriptionInvite2Plural2 => "Invite up to <b>{0} friends</b> to play this round. Each golfer will be able to accept on a first come, first serve basis. Once they accept the reservation will show up on their account.";
        /// <summary>
        /// {0} is wrapped in a bold, coloured font tag; the colour is fixed in the text.
        /// </summary>
        public static string ReservationInviteeDescriptionPast => "You played a round with <b><font color='#0076BB'>{0}</font></b>.";
        public static string ReservationInviteeDescriptionPastSplit => "You played a round with <b><font color='#0076BB'>{0}</font></b> and split the cost.";
        /// <summary>
        /// The text adds "'s" after {0} itself, so the bare name goes in, not one already passed
        /// through ToPossessive.
        /// </summary>
        public static string ReservationInviteeDescriptionInvite => "You accepted <b><font color='#0076BB'>{0}'s</font></b> invitation to play.";
        /// <summary>
        /// Needs three values: the name in {0}, then {1} after "charged on" and {2} after "at". Its
        /// line break is written as &lt;/br&gt;.
        /// </summary>
        public static string ReservationInviteeDescriptionSplit => "You accepted <b><font color='#0076BB'>{0}'s</font></b> invitation to play and split the cost for this round.</br>You will be charged on <b><font color='#0076BB'>{1}</font></b> at <b><font color='#0076BB'>{2}</font></b>.";
        public static string ReservationSubDescriptionPast => "Write a review";
        public static string ReservationSubDescriptionInvite => "How does this work?";
        public static string ReservationBtnTxtInvite1 => "Invite Friends";
        public static string ReservationBtnTxtInvite2 => "View & Modify Invites";
        public static string ReservationBtnTxtSplit => "Invite Friends";
        public static string ReservationBtnTxtDefault => "Find Friends";

        /// <summary>
        /// Two holes, {0} after "on" and {1} after "at"; the count of one golfer is fixed in the
        /// text.
        /// </summary>
        public static string ReservationDetailsFull => "You will be charged for <b>1 golfer</b> on <b>{0}</b> at <b>{1}</b>.";
        /// <summary>
        /// Split2 and Split2NoGolfers take two values, while Split2Plural below takes three, with
        /// the number of golfers first.
        /// </summary>
        public static string ReservationDetailsSplit2 => "<b><font color='#0076BB'>1 golfer</font></b> has accepted, you will be charged for any remaining spots on <b><font color='#0076BB'>{0}</font></b> at <b><font color='#0076BB'>{1}</font></b>.";
        public static string ReservationDetailsSplit2NoGolfers => "Currently no one has accepted your invite, you will be charged for any remaining spots on <b><font color='#0076BB'>{0}</font></b> at <b><font color='#0076BB'>{1}</font></b>.";
        public static string ReservationDetailsSplit2Plural => "<b><font color='#0076BB'>{0} golfers</font></b> have accepted, you will be charged for any remaining spots on <b><font color='#0076BB'>{1}</font></b> at <b><font color='#0076BB'>{2}</font></b>.";

        // FriendList component
        public static string FriendListTitlePlay => "Invite to play";
        public static string FriendListTitlePay => "Invite to pay";
        public static string FriendListTitle => "Friends";
        public static string FriendListTitleMyFriends => "My Friends";      
        /// <summary>
        /// {0} is put directly before "Friends" with no possessive added by the text.
        /// </summary>
        public static string FriendListTitleTheirFriendsFormat => "{0} Friends";

        // Reservation invites - InviteFriendView component
        public static string InviteFriendsSuccessMessage => "Well done!";
        public static string InviteFriendsConfirmTitle => "Confirm";
        public static string InviteFriendsConfirmMessage => "Are you sure you want to modify your invites?";
        public static string InviteFriendsConfirmBtn1 => "Yes";
        public static string InviteFriendsConfirmBtn2 => "Cancel";
        public static string InviteFriendsCantSelectError1 => "You have reached the maximum number of invites.";
        /// <summary>
        /// Each of these error texts is a complete sentence and takes no values.
        /// </summary>
        public static string InviteFriendsCantSelectError2 => "You cannot remove this person.";

        // PendingInviteView component
        public static string StatusRejected => "Rejected";
        public static string StatusAccepted => "Accepted";
        public static string StatusPending => "Pending";
        public static string StatusNewInvite => "New Invite";

        public static string ViewProfile => "View Profile";
        public static string Remove => "Remove Invite";
        public static string Close => "Close";

        // UpcomingReservationList component
        public static string ReservationTitleInviteToPlay = $"{{0}} has invited you to play a round at";
        /// <summary>
        /// Inside an interpolated string the doubled braces give a literal "{0}", so these fields
        /// still hold a string.Format hole. They are fields, set once.
        /// </summary>
        public static string ReservationTitleInviteToPay = $"{{0}} has invited you to play and split the cost for this round at";
        public static string ReservationActionAcceptInviteToPlay = $"Accept";
        /// <summary>
        /// A field interpolated with no holes, so its value is exactly the text shown.
        /// </summary>
        public static string ReservationActionAcceptInviteToPay = $"Accept & Pay";
        /// <summary>
        /// Four holes: the name in {0}, then {1} after "at", and {2} and {3} joined by a comma
        /// after "on".
        /// </summary>
        public static string AcceptInviteMessage => "You accepted <b>{0}'s</b> invite to play at <b>{1}</b> on <b>{2}, {3}</b>.";
        public static string InviteByEmail => "Friend's email";
        public static string InviteEmailTitle => "Email Invite";
        /// <summary>
        /// The escaped quotes put literal quote marks around the button name inside the bold tags.
        /// </summary>
        public static string InviteEmailDescription => "Enter a valid email address below and select <b>\"Add To Invites\"</b> to send an invite to your friend's <b>email</b>.";
        public static string InviteEmailActionBtn => "Add To Invites";

        // Close button
        public static string InviteFriendsConfirmCloseTitle => $"Are you sure?";
        /// <summary>
        /// The $ on these close-dialog texts has no holes to fill, so each one is constant.
        /// </summary>
        public static string InviteFriendsConfirmCloseMessage => $"You will lose recent changes by navigating away";
        public static string InviteFriendsConfirmCloseBtn1 => $"Yes, I'm sure";
        public static string InviteFriendsConfirmCloseBtn2 => $"Cancel";

        // Invite buttons
        public static string ModifyBtn => "Apply Changes";
        public static string SaveBtn => "Invite Friends";
        public static string ModifyInvitePlayBtn => "Modify Invites";
        /// <summary>
        /// ModifyBtn and SaveBtn label one pair of buttons, and ModifyInvitePlayBtn and
        /// InvitePlayBtn another.
        /// </summary>
        public static string InvitePlayBtn => "Invite to Play";

        // Friend Request Statuses
        public static string FriendAccepted => "Friend Request Accepted!";
        public static string FriendRejected => "Friend Request Declined";
        public static string FriendError => "Friend Request Error";
        /// <summary>
        /// SearchGnFriendViewModel shows this text when a friend request fails with BadRequest and
        /// FriendRequestError2 for any other status.
        /// </summary>
        public static string FriendRequestError1 => "At this time you are not able to send a friend request to this user.";
        /// <summary>
        /// Reads ErrorUnknown on each access, so the two texts always match.
        /// </summary>
        public static string FriendRequestError2 => $"{ErrorUnknown}";

        // Handicap UI
        public static string HandicapFieldTitle => "Handicap Index®";
        public static string HandicapFieldPlusOptionTitle => "Plus (+) H.I.™";
        /// <summary>
        /// ".0" follows {0} in the text, so the value passed should be a whole number; a decimal
        /// would be shown with two points.
        /// </summary>
        public static string HandicapFieldMessage => "Enter a value between +9.9 and {0}.0";
        /// <summary>
        /// Unlike HandicapFieldMessage, this text has fixed bounds and no holes.
        /// </summary>
        public static string HandicapFieldPlusMessage => "Enter a value between +10.0 to +0.1";
        public static string HandicapErrorMessage => "Enter a valid Handicap Index.";

        // SMS
        public static string LinkHandicapText => $"Link Handicap Index®";

        /// <summary>
        /// A field, so BrandName is put in only once, when the class is first used; setting
        /// BrandName later changes AppInviteShareText but not this text.
        /// </summary>
        public static string JoinGnSms = $"Join {BrandName} and book tee times 24/7 🏌\uFE0F www.cylera.com/account/create";
	}
}
