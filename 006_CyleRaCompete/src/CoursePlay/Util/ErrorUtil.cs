using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Util;
using System;

namespace CyleRa.Compete.CoursePlay.Util
{
    /// <summary>
    /// Helper class for displaying alerts for handling errors.
    /// </summary>
    public static class ErrorUtil
    {
        /// <summary>
        /// Attempts to handle the common error types returned by services during a round.
        ///
        /// For example, <see cref="RoundScoringException"/>, <see cref="ScorecardException"/>, etc.
        /// </summary>
        /// <param name="error">Error that was thrown</param>
        /// <param name="alertBuilderHandler">Optional alert builder customization function</param>
        /// <returns>Whether or not the error was successfully handled</returns>
        public static bool TryHandleError(Exception error, Action<Alert.Builder> alertBuilderHandler = null)
        {
            // Starts true and only the default branch clears it, so every listed exception type
            // counts as handled once its alert is shown.
            bool successfullyHandled = true;
            
            // The cases are tested in order, so if one exception type derives from another listed
            // here, only the first matching case runs.
            switch (error)
            {
                case RoundScoringException roundScoringException:
                    HandleRoundScoringError(roundScoringException, alertBuilderHandler);
                    break;
                case CompetitionException competitionException:
                    HandleCompetitionError(competitionException, alertBuilderHandler);
                    break;
                case ScorecardException scorecardException:
                    HandleScorecardError(scorecardException, alertBuilderHandler);
                    break;
                case RoundGroupSetupException roundGroupSetupException:
                    HandleRoundGroupSetupError(roundGroupSetupException, alertBuilderHandler);
                    break;
                default:
                    // An unknown error shows no alert; the caller must report it in another way.
                    successfullyHandled = false;
                    break;
            }

            return successfullyHandled;
        }

        /// <summary>
        /// Handles an error that occurred while setting up a round group.
        /// </summary>
        /// <param name="error">Error that was thrown</param>
        /// <param name="alertBuilderHandler">Optional alert builder customization function</param>
        public static void HandleRoundGroupSetupError(
            RoundGroupSetupException error,
            Action<Alert.Builder> alertBuilderHandler = null
        )
        {
            Alert.Builder builder = new Alert.Builder();

            // Only this case shows the exception's own message; every other setup error falls back
            // to the generic round text.
            if (error.Error == RoundGroupSetupError.MissingInPlatformPlayerForGroup)
            {
                builder.SetTitle(TextResource.MissingInPlatformPlayerForGroup)
                    .SetMessage(error.Message);
            }
            else
            {
                builder.SetTitle(TextResource.ErrorTitleRoundGeneric)
                    .SetMessage(TextResource.ErrorMessageRoundGeneric);
            }

            // The custom handler runs after the defaults are set, so it can replace the title or
            // message or add actions before the alert is built.
            alertBuilderHandler?.Invoke(builder);
            AlertUtil.PresentAlert(builder.Build());
        }
        
        /// <summary>
        /// Handles an error that occurred while loading or updating the actual round.
        /// </summary>
        /// <param name="error">Error that was thrown</param>
        /// <param name="alertBuilderHandler">Optional alert builder customization function</param>
        public static void HandleRoundScoringError(
            RoundScoringException error,
            Action<Alert.Builder> alertBuilderHandler = null
        )
        {
            Alert.Builder builder = new Alert.Builder();

            switch (error.Error)
            {
                // The two start-failure cases share a title and differ only in their messages.
                case RoundScoringError.ExistingPlayerRound:
                    builder.SetTitle(TextResource.ErrorTitleRoundStart)
                        .SetMessage(TextResource.ErrorMessageRoundExists);
                    break;
                case RoundScoringError.StartPlayerRound:
                    builder.SetTitle(TextResource.ErrorTitleRoundStart)
                        .SetMessage(TextResource.ErrorMessageRoundStart);
                    break;
                case RoundScoringError.EndPlayerRound:
                    builder.SetTitle(TextResource.ErrorTitleRoundEnd)
                        .SetMessage(TextResource.ErrorMessageRoundEnd);
                    break;
                default:
                    builder.SetTitle(TextResource.ErrorTitleRoundGeneric)
                        .SetMessage(TextResource.ErrorMessageRoundGeneric);
                    break;
            }

            alertBuilderHandler?.Invoke(builder);
            AlertUtil.PresentAlert(builder.Build());
        }

        /// <summary>
        /// Handles an error that occurred while loading or updating the actual round.
        /// </summary>
        /// <param name="error">Error that was thrown</param>
        /// <param name="alertBuilderHandler">Optional alert builder customization function</param>
        public static void HandleCompetitionError(
            CompetitionException error,
            Action<Alert.Builder> alertBuilderHandler = null
        )
        {
            Alert.Builder builder = new Alert.Builder();

            switch (error.Error)
            {
                // Both timing errors reuse the round-start title, since they are raised when a
                // round is started outside the competition window.
                case CompetitionError.NotYetStarted:
                    builder.SetTitle(TextResource.ErrorTitleRoundStart)
                        .SetMessage(TextResource.ErrorMessageCompetitionNotStarted);
                    break;
                case CompetitionError.AlreadyEnded:
                    builder.SetTitle(TextResource.ErrorTitleRoundStart)
                        .SetMessage(TextResource.ErrorMessageCompetitionAlreadyEnded);
                    break;
                case CompetitionError.ScoringNotPermitted:
                    // No title is set here or for InvalidEntry, so these alerts show only a
                    // message unless the handler adds a title.
                    builder.SetMessage(TextResource.ErrorMessageCompetitionConcluded);
                    break;
                case CompetitionError.InvalidEntry:
                    builder.SetMessage(TextResource.ErrorMessageCompetitionEntryInvalid);
                    break;
                default:
                    builder.SetTitle(TextResource.ErrorTitleCompetitionGeneric)
                        .SetMessage(TextResource.ErrorMessageCompetitionGeneric);
                    break;
            }

            // Called for every competition case, including the ones without a title, so a caller
            // can add its own title.
            alertBuilderHandler?.Invoke(builder);
            AlertUtil.PresentAlert(builder.Build());
        }

        /// <summary>
        /// Handles an error that occurred while loading or updating the scorecard for a round.
        /// </summary>
        /// <param name="error">Error that was thrown</param>
        /// <param name="alertBuilderHandler">Optional alert builder customization function</param>
        public static void HandleScorecardError(
            ScorecardException error,
            Action<Alert.Builder> alertBuilderHandler = null
        )
        {
            Alert.Builder builder = new Alert.Builder();

            switch (error.Error)
            {
                case ScorecardError.ViewFailed:
                    builder.SetTitle(TextResource.ErrorTitleScorecardView)
                        .SetMessage(TextResource.ErrorMessageScorecardView);
                    break;
                case ScorecardError.ScoreUpdateFailed:
                    builder.SetTitle(TextResource.ErrorTitleScorecardUpdate)
                        .SetMessage(TextResource.ErrorMessageScorecardUpdate);
                    break;
                // Shares the update title with ScoreUpdateFailed; only the message tells the user
                // that scoring is locked rather than that it failed.
                case ScorecardError.ScoringNotPermitted:
                    builder.SetTitle(TextResource.ErrorTitleScorecardUpdate)
                        .SetMessage(TextResource.ErrorMessageScorecardUpdateNotPermitted);
                    break;
                case ScorecardError.FinalizeFailed:
                    builder.SetTitle(TextResource.ErrorTitleScorecardSubmit)
                        .SetMessage(TextResource.ErrorMessageScorecardSubmit);
                    break;
                default:
                    builder.SetTitle(TextResource.ErrorTitleScorecardGeneric)
                        .SetMessage(TextResource.ErrorMessageScorecardGeneric);
                    break;
            }

            // Each alert is presented through AlertUtil, which is not tied to a view model, so
            // these helpers can be called from any screen.
            alertBuilderHandler?.Invoke(builder);
            AlertUtil.PresentAlert(builder.Build());
        }
    }
}
