/*
 * User-facing texts for the watch app: titles, messages and labels for errors, quick play, round
 * scoring and ending a round. The fields are public static and not readonly, so any code can
 * replace a text at runtime.
 */
namespace CyleRa.Compete.WatchApp.Core.Resources
{
    public static class WatchTextResource
    {
        /// <summary>
        /// ErrorUtil shows this title, together with the next message, when a message to the phone
        /// times out.
        /// </summary>
        public static string ErrorTitleOpenPhoneApp = "Open app on your phone to continue.";
        public static string ErrorMessageOpenPhoneApp = "Make sure CyleRa Compete is open or running in the background.";

        /// <summary>
        /// Short labels for the watch's round actions.
        /// </summary>
        public static string QuickPlay = "Quick Play";
        public static string ResumeRound = "Resume Round";
        public static string EndRound = "End Round";

        //Quick Play Errors
        public static string CasualPlayWarningTitle = "Casual Play";
        /// <summary>
        /// Warns that a casual round from the watch cannot hold more players or count as
        /// competitive.
        /// </summary>
        public static string CasualPlayWarningMessage = "If this is a competitive round or you would like to add more players, please initiate from your phone.";

        //Start Round Error Alert
        public static string StartRoundErrorTitle = "Unable to Start Round";
        /// <summary>
        /// Shown with StartRoundErrorTitle when a round cannot be started.
        /// </summary>
        public static string StartRoundErrorMessage = "Please go back and configure your round and try again.";


        //Round Scoring Page
        public static string RoundScoringChangeHolesHelpText = "Change holes by turning the dial";
        /// <summary>
        /// Help text for changing score and putts with the dial.
        /// </summary>
        public static string RoundScoringEnterScoreHelpText = "Update score and putts by turning the dial";

        //End Round Alerts
        public static string EndRoundTitleAreYouSure = "Are you sure?";
        /// <summary>
        /// The casual texts cover three cases: all holes scored, nine holes scored with a Save 9
        /// Holes option, and incomplete scoring that will not be saved.
        /// </summary>
        public static string EndRoundMessageCasualFinalAllScoresComplete = "Please review all scores prior to saving, once saced you will not be able to edit these scores.";
        public static string EndRoundMessageCasualFinalNineHolesScored = "You have not entered all scores for this round. To save as a 9 hole round, tap Save 9 Holes below. To keep entering scores, tap Cancel.";
        public static string EndRoundMessageCasualFinalScoringIncomplete = "Ending this round will result in your scores not being saved.";

        /// <summary>
        /// Competition rounds have two cases: final submission, or withdrawal without a way to
        /// rejoin.
        /// </summary>
        public static string EndRoundMessageCompetitionFinalAllScoresComplete = "Please review all scores prior to submitting, once submitted you will not be able to edit these scores.";
        public static string EndRoundMessageCompetitionFinalScoringIncomplete = "Withdrawing will remove you from this competition and you will not be able to rejoin.";

        //End Round Alerts (Old)
        public static string EndRoundMessageAllScoresComplete = "Please review your scorecard prior to saving. Once saved you will not be able to modify your score.";
        /// <summary>
        /// These older end-round texts mention Save 9 Holes, Exit and Withdraw buttons.
        /// </summary>
        public static string EndRoundMessageCasualNineHolesScored = "You have not entered scores for 9 holes, please add scores and try again or tap Save 9 Holes below.";
        public static string EndRoundMessageCasualScoringIncomplete = "You have not entered scores for all holes, please add score for 9 or 18 holes and try again. If you would like to end this round without saving tap the Exit button below.";
        public static string EndRoundMessageCompetitionScoringIncomplete = "You have not entered scores for all holes, please enter all scores and try again. if you would like to withdraw from this competition tap the Withdraw button below.";
    }
}
