/*
 * Decides which end-of-round wording and choices the watch shows. The choice depends on whether
 * the user's group has scored every hole, only nine holes, or fewer, and on whether the round is a
 * competition round. GetEndRoundActionText picks a button label straight away from a round game
 * that is already loaded. The two prompt methods work on a background task: they show the busy
 * indicator, fetch the round game from the service, clear the indicator, then build an alert and
 * present it on the UI thread. Each alert button calls back into the caller's save or end handler,
 * or simply closes the prompt.
 */
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Util;
using CyleRa.Compete.WatchApp.Core.Errors;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.Resources;

namespace CyleRa.Compete.WatchApp.CoursePlay.Util;

public static class RoundGameUtil
{
    /// <summary>
    /// Competition games get the SubmitScore text when every hole is scored and the withdraw text
    /// otherwise. Casual games get SaveRound once all holes or at least nine holes are scored, and
    /// EndRound otherwise. A game counts as a competition here when Competition is set, while the
    /// prompts below check IsCompetitionRound instead.
    /// </summary>
    public static string GetEndRoundActionText(this Core.Models.WatchRoundGame? roundGame)
    {
        bool hasCompleteScoring = (roundGame?.MyGroupRounds).IsAllScoringComplete(roundGame?.UserPlayerRound);

        if (roundGame?.Competition is not null)
        {
            return hasCompleteScoring
                ? TextResource.SubmitScore
                : TextResource.EndRoundActionWithdraw;
        }

        // The nine-hole check only matters for casual games, because competition games have
        // already returned above.
        bool hasCompleteNineHolesScoring =
            (roundGame?.MyGroupRounds).IsNineHoleScoringComplete(roundGame?.UserPlayerRound);

        return (hasCompleteScoring || hasCompleteNineHolesScoring)
            ? TextResource.SaveRound
            : TextResource.EndRound;
    }

    /// <summary>
    /// Shows the mid-round end prompt and returns at once. The work runs on a thread-pool task
    /// whose exceptions are caught inside, so nothing reaches the caller.
    /// </summary>
    public static void PromptEndActiveRound(
        this IProgressViewManager viewManager,
        IWatchRoundService service,
        Action saveRoundHandler,
        Action endRoundHandler)
    {
        _ = Task.Run(async () =>
        {
            try
            {
                // Routes every busy change to the UI thread, because this code runs on a
                // background task.
                void IsBusy(bool isBusy)
                {
                    ThreadingUtil.RunOnUiThread(() =>
                    {
                        viewManager.IsBusy(isBusy);
                    });
                }

                IsBusy(true);
                var roundGame = await service.GetRoundGame();
                var isCompetitionRound = roundGame?.IsCompetitionRound ?? false;
                // A null anywhere in this chain counts as incomplete scoring.
                var hasCompleteScoring = roundGame?.GolfOutingRound?.PlayerRounds?.IsAllScoringComplete(roundGame.UserPlayerRound) ?? false;
                // Busy is cleared before the null check. A missing round game therefore ends
                // quietly, with no alert and no indicator left on.
                IsBusy(false);

                if (roundGame is null) return;

                var title = string.Empty;
                var message = string.Empty;
                var primaryActionText = string.Empty;
                // The primary button is always added in this prompt. The destructive and cancel
                // buttons appear only when a branch below turns their flags on.
                var tertiaryActionText = TextResource.EndRoundActionExitWithoutSaving;
                var secondaryActionText = TextResource.DialogActionCancel;
                var includePrimaryAction = true;
                var includeSecondaryAction = false;
                var includeTertiaryAction = false;

                // All holes scored: the alert has a single Continue button bound to
                // saveRoundHandler.
                if (hasCompleteScoring)
                {
                    title = TextResource.EndRoundTitleSaveRound;
                    message = WatchTextResource.EndRoundMessageAllScoresComplete;
                    primaryActionText = TextResource.DialogActionContinue;
                }
                else
                {
                    var hasCompleteNineHolesScoring =
                        roundGame?.GolfOutingRound?.PlayerRounds?.IsNineHoleScoringComplete(roundGame.UserPlayerRound) ??
                        false;

                    // Nine holes scored: save-nine-holes calls saveRoundHandler,
                    // exit-without-saving calls endRoundHandler, and a cancel button is added.
                    if (hasCompleteNineHolesScoring)
                    {
                        title = TextResource.EndRoundTitleScorecardIncomplete;
                        message = WatchTextResource.EndRoundMessageCasualNineHolesScored;
                        primaryActionText = TextResource.EndRoundActionSaveNineHoles;
                        includeSecondaryAction = true;
                        includeTertiaryAction = true;
                    }
                    else
                    {
                        // Fewer than nine holes: finish-scoring, bound to saveRoundHandler, plus
                        // exit-without-saving, with no cancel button.
                        title = TextResource.EndRoundTitleScorecardIncomplete;
                        message = WatchTextResource.EndRoundMessageCasualScoringIncomplete;
                        primaryActionText = TextResource.EndRoundActionFinishScoring;
                        includeSecondaryAction = true;
                    }
                }

                // A competition game overrides the incomplete cases with finish-scoring and
                // withdraw. includeTertiaryAction keeps its earlier value, so a cancel button
                // appears only when nine holes were already complete.
                if (isCompetitionRound && !hasCompleteScoring)
                {
                    title = TextResource.EndRoundTitleScorecardIncomplete;
                    message = WatchTextResource.EndRoundMessageCompetitionScoringIncomplete;
                    primaryActionText = TextResource.EndRoundActionFinishScoring;
                    tertiaryActionText = TextResource.EndRoundActionWithdraw;
                    includeSecondaryAction = true;
                }

                var alertBuilder = new Alert.Builder()
                    .SetTitle(title)
                    .SetMessage(message);

                if (includePrimaryAction)
                {
                    alertBuilder.AddAction(
                        primaryActionText,
                        AlertActionStyle.Default,
                        a =>
                        {
                            saveRoundHandler?.Invoke();
                        });
                }

                // The destructive button is gated by includeSecondaryAction and labelled with
                // tertiaryActionText. The cancel button pairs the other way, with
                // secondaryActionText under includeTertiaryAction.
                if (includeSecondaryAction)
                {
                    alertBuilder.AddAction(
                        tertiaryActionText,
                        AlertActionStyle.Destructive,
                        a =>
                        {
                            endRoundHandler?.Invoke();
                        });
                }

                if (includeTertiaryAction)
                {
                    // No handler is passed, so choosing cancel calls neither callback.
                    alertBuilder.AddAction(secondaryActionText, AlertActionStyle.Cancel, null);
                }

                var alert = alertBuilder.Build();
                // The alert is built on the background task, but presenting it is marshalled to
                // the UI thread.
                ThreadingUtil.RunOnUiThread(() =>
                {
                    AlertUtil.PresentAlert(alert);
                });
            }
            catch (Exception exception)
            {
                // An exception can occur after busy was turned on but before it was cleared, so
                // busy is reset here before the error is reported.
                ThreadingUtil.RunOnUiThread(() =>
                {
                    viewManager.IsBusy(false);
                });
                ErrorUtil.HandleError(exception);
            }
        });
    }

    /// <summary>
    /// Shows the final end-of-round prompt with the same background flow as PromptEndActiveRound
    /// but different choices. Here the primary button starts off, the destructive label defaults to
    /// EndRound, and the cancel button is never turned off.
    /// </summary>
    public static void PromptFinalEndActiveRound(
        this IProgressViewManager viewManager,
        IWatchRoundService service,
        Action saveRoundHandler,
        Action endRoundHandler)
    {
        _ = Task.Run(async () =>
        {
            try
            {
                void IsBusy(bool isBusy)
                {
                    ThreadingUtil.RunOnUiThread(() =>
                    {
                        viewManager.IsBusy(isBusy);
                    });
                }

                IsBusy(true);
                var roundGame = await service.GetRoundGame();
                var isCompetitionRound = roundGame?.IsCompetitionRound ?? false;
                var hasCompleteScoring = roundGame?.GolfOutingRound?.PlayerRounds?.IsAllScoringComplete(roundGame.UserPlayerRound) ?? false;
                IsBusy(false);

                if (roundGame is null) return;

                var title = string.Empty;
                var message = string.Empty;
                var primaryActionText = string.Empty;
                var tertiaryActionText = TextResource.EndRound;
                var secondaryActionText = TextResource.DialogActionCancel;
                var includePrimaryAction = false;
                var includeSecondaryAction = false;
                var includeTertiaryAction = true;

                // All holes scored in a casual game: Save calls saveRoundHandler, alongside
                // Cancel.
                if (hasCompleteScoring)
                {
                    title = TextResource.EndRoundTitleSaveRound;
                    message = WatchTextResource.EndRoundMessageCasualFinalAllScoresComplete;
                    primaryActionText = TextResource.DialogActionSave;
                    includePrimaryAction = true;
                }
                else
                {
                    var hasCompleteNineHolesScoring =
                        roundGame?.GolfOutingRound?.PlayerRounds?.IsNineHoleScoringComplete(roundGame.UserPlayerRound) ??
                        false;

                    // Nine holes scored: save-nine-holes plus Cancel, with no destructive button.
                    if (hasCompleteNineHolesScoring)
                    {
                        title = WatchTextResource.EndRoundTitleAreYouSure;
                        message = WatchTextResource.EndRoundMessageCasualFinalNineHolesScored;
                        primaryActionText = TextResource.EndRoundActionSaveNineHoles;
                        includePrimaryAction = true;
                    }
                    else
                    {
                        // Fewer than nine holes: there is no save option, only the EndRound
                        // destructive button, which calls endRoundHandler, plus Cancel.
                        title = WatchTextResource.EndRoundTitleAreYouSure;
                        message = WatchTextResource.EndRoundMessageCasualFinalScoringIncomplete;
                        includeSecondaryAction = true;
                    }
                }

                // A competition game replaces the casual choices. Complete scoring offers
                // SubmitScore through saveRoundHandler, plus Cancel. Incomplete scoring removes
                // the primary button, so a competition game with nine holes scored ends up with
                // only withdraw and Cancel.
                if (isCompetitionRound)
                {
                    if (hasCompleteScoring)
                    {
                        title = WatchTextResource.EndRoundTitleAreYouSure;
                        message = WatchTextResource.EndRoundMessageCompetitionFinalAllScoresComplete;
                        primaryActionText = TextResource.SubmitScore;
                        includePrimaryAction = true;
                        includeSecondaryAction = false;
                    }
                    else
                    {
                        title = WatchTextResource.EndRoundTitleAreYouSure;
                        message = WatchTextResource.EndRoundMessageCompetitionFinalScoringIncomplete;
                        tertiaryActionText = TextResource.EndRoundActionWithdraw;
                        includePrimaryAction = false;
                        includeSecondaryAction = true;
                    }
                }

                var alertBuilder = new Alert.Builder()
                    .SetTitle(title)
                    .SetMessage(message);

                if (includePrimaryAction)
                {
                    alertBuilder.AddAction(
                        primaryActionText,
                        AlertActionStyle.Default,
                        a =>
                        {
                            saveRoundHandler?.Invoke();
                        });
                }

                if (includeSecondaryAction)
                {
                    alertBuilder.AddAction(
                        tertiaryActionText,
                        AlertActionStyle.Destructive,
                        a =>
                        {
                            endRoundHandler?.Invoke();
                        });
                }

                if (includeTertiaryAction)
                {
                    alertBuilder.AddAction(secondaryActionText, AlertActionStyle.Cancel, null);
                }

                var alert = alertBuilder.Build();
                ThreadingUtil.RunOnUiThread(() =>
                {
                    AlertUtil.PresentAlert(alert);
                });
            }
            catch (Exception exception)
            {
                // Same recovery as the mid-round prompt: busy is cleared on the UI thread, then
                // the error goes to ErrorUtil.
                ThreadingUtil.RunOnUiThread(() =>
                {
                    viewManager.IsBusy(false);
                });
                ErrorUtil.HandleError(exception);
            }
        });
    }
}
