/*
 * Decides what happens when the player asks to end the round. The current round is loaded and
 * sorted into an EndRoundState. Depending on that state, the code either calls the caller's next
 * or exit handler directly or shows an alert whose actions call them. TryEndRound wraps the
 * caller's flow so that exiting first ends the round without saving on a background task,
 * withdrawing the competition entry if there is one, and only then runs the caller's exit handler.
 * EndRoundFlow carries those handlers, and the view manager's busy indicator is raised around each
 * service call.
 */
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Errors;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using Refit;
using System.Net;

namespace CyleRa.Compete.CoursePlay.Util;

/// <summary>
/// Carries the computed state together with the loaded round, so the prompt can pick the
/// competition or casual alert without fetching the round again.
/// </summary>
public struct EndRoundContext
{
    public EndRoundState State { get; set; }
    public RoundGame RoundGame;
    /// <summary>
    /// A null round game counts as casual.
    /// </summary>
    public bool IsCompetitionRound => RoundGame?.Competition != null;
}

public class EndRoundFlow
{
    public Action? OnNext { get; private set; }
    public Action? OnExit { get; private set; }
    public bool IsFinalStep { get; private set; }

    /// <summary>
    /// Setters write straight into one flow instance, and Build returns that same instance rather
    /// than a copy.
    /// </summary>
    public class Builder
    {
        private EndRoundFlow Flow { get; }

        public Builder()
        {
            Flow = new EndRoundFlow();
        }

        public EndRoundFlow Build()
        {
            return Flow;
        }

        public Builder SetNext(Action nextHandler)
        {
            Flow.OnNext = nextHandler;
            return this;
        }

        public Builder SetExit(Action exitHandler)
        {
            Flow.OnExit = exitHandler;
            return this;
        }

        public Builder SetFinalStep(bool isFinalStep)
        {
            Flow.IsFinalStep = isFinalStep;
            return this;
        }
    }
}

public static class RoundEndUtil
{
    /// <summary>
    /// Resolved from the Locator on every access and may be null, which is why callers use
    /// null-conditional calls.
    /// </summary>
    private static IRoundScoringService? RoundScoringService => Locator.Get<IRoundScoringService>();
    private static ICompetitionEntriesService? EntriesService => Locator.Get<ICompetitionEntriesService>();

    public static void TryEndRound(this IProgressViewManager viewManager, EndRoundFlow endRoundFlow)
    {
        if (endRoundFlow == null)
        {
            throw new ArgumentNullException(nameof(endRoundFlow));
        }

        // The wrapper keeps the caller's next handler and final-step flag and replaces only the
        // exit handler.
        var flow = new EndRoundFlow.Builder()
            .SetNext(endRoundFlow.OnNext)
            .SetExit(() =>
            {
                // Runs on the thread pool. The caller's exit handler runs only after ending the
                // round succeeds, because an exception skips it and goes to error handling.
                Task.Run(async () =>
                {
                    viewManager.InvokeIsBusy(true);
                    try
                    {
                        await RoundScoringService?.EndPlayerRoundWithoutSaving();
                        endRoundFlow?.OnExit?.Invoke();
                    }
                    catch (Exception exception)
                    {
                        // Errors go first to ErrorUtil.TryHandleError; only errors it does not
                        // handle reach Errors.ErrorUtil.HandleError.
                        if (!ErrorUtil.TryHandleError(exception, null))
                        {
                            Errors.ErrorUtil.HandleError(exception, "");
                        }
                    }
                    // This sits after the try/catch, so the busy indicator is cleared on both the
                    // success path and the error path.
                    viewManager.InvokeIsBusy(false);
                });
            })
            .SetFinalStep(endRoundFlow.IsFinalStep)
            .Build();
        
        viewManager?.PromptToEndRound(flow);
    }
    
    public static void PromptToEndRound(this IProgressViewManager viewManager, EndRoundFlow endRoundFlow)
    {
        if (endRoundFlow == null)
        {
            throw new ArgumentNullException(nameof(endRoundFlow));
        }

        // The state check and any alert run on a background task, so this method returns before
        // the player answers.
        Task.Run(async () =>
        {
            viewManager.InvokeIsBusy(true);
            EndRoundContext endRoundContext;
            try
            {
                endRoundContext = await GetEndRoundState();
            }
            catch (Exception exception)
            {
                // On failure the busy indicator is cleared and no prompt is shown.
                viewManager.InvokeIsBusy(false);
                if (!ErrorUtil.TryHandleError(exception, null))
                {
                    Errors.ErrorUtil.HandleError(exception, "");
                }
                return;
            }

            viewManager.InvokeIsBusy(false);
            switch (endRoundContext.State)
            {
                // With no active round, no handler is called and no alert is shown.
                case EndRoundState.NoActiveRound:
                    break;
                // An already finalized round goes straight to exit, with no prompt.
                case EndRoundState.RoundFinished:
                    endRoundFlow.OnExit?.Invoke();
                    break;
                // When the competition no longer accepts submissions, the only way out is an OK
                // action that runs the exit handler.
                case EndRoundState.CompetitionConcluded:
                    var competitionConcludedAlert = new Alert.Builder()
                                                .SetMessage(Compete.Util.TextResource.ErrorMessageCompetitionConcluded)
                                                .AddAction(Compete.Util.TextResource.DialogActionOK, AlertActionStyle.Default, alertAction =>
                                                {
                                                    endRoundFlow.OnExit?.Invoke();
                                                })
                                                .Build();
                    AlertUtil.PresentAlert(competitionConcludedAlert);
                    break;
                // A fully scored card skips the prompt and goes to the next step.
                case EndRoundState.ScoringComplete:
                    endRoundFlow.OnNext?.Invoke();
                    break;
                // Both incomplete states share one alert. Its contents depend on the round type,
                // and for casual rounds on whether nine holes are scored.
                case EndRoundState.ScoringIncomplete:
                case EndRoundState.Scored9Holes:
                    var alertBuilder = new Alert.Builder();

                    if (endRoundContext.IsCompetitionRound)
                    {
                        ConfigureCompetitionPrompt(endRoundFlow, alertBuilder);
                    }
                    else
                    {
                        ConfigureCasualPrompt(endRoundFlow, endRoundContext.RoundGame,  alertBuilder);
                    }

                    // Cancel has no handler and is always added last, leaving the round untouched.
                    alertBuilder.AddAction(Compete.Util.TextResource.DialogActionCancel, AlertActionStyle.Cancel);
                    var alert = alertBuilder.Build();
                    AlertUtil.PresentAlert(alert);

                    break;
            }
            
        });
    }

    public static async Task EndPlayerRoundWithoutSaving(this IRoundScoringService roundScoringService)
    {
        // The round game is read before the round is ended, and this copy is used afterwards to
        // find the competition.
        var roundGame = await roundScoringService?.GetRoundGame(false);
        await roundScoringService?.EndPlayerRound(false);

        if (roundGame?.Competition != null)
        {
            var competition = roundGame.Competition;

            // If the competition has no default division, nothing is withdrawn and no withdrawal
            // event is reported.
            int? divisionId = competition.GetDefaultDivision()?.DivisionId;
            if (divisionId != null)
            {
                try
                {
                    // An ApiException with BadRequest is swallowed, and the withdrawal is still
                    // reported. Any other status, or any other exception type, propagates and
                    // skips the report.
                    await EntriesService.WithdrawCompetitionEntryAsync(competition.CompetitionId, (int)divisionId);
                }
                catch (ApiException exception)
                { 
                    //Check if it's an exception we can safely ignore
                    if (exception.StatusCode != HttpStatusCode.BadRequest)
                    {
                        throw exception;
                    }
                }

                AnalyticsFactory.ReportCompetitionEntryWithdrawn();
            }
        }
        else
        {
            // A casual round only reports the exit to analytics.
            AnalyticsFactory.ReportCasualExitRoundWithoutSaving();
        }
    }

    /// <summary>
    /// The order of the checks decides ties. For example, a finalized round in a closed competition
    /// yields RoundFinished, and a full card in a closed competition yields CompetitionConcluded.
    /// The full-card check comes before the nine-hole check, so a complete card is never reported
    /// as nine holes.
    /// </summary>
    private static async Task<EndRoundContext> GetEndRoundState()
    {
        var roundGame = await RoundScoringService?.GetRoundGame(false);
        var myPlayerRound = roundGame?.PlayerRound;
        var playerRounds = roundGame?.GolfOutingRound?.PlayerRounds;
        var competition = roundGame?.Competition;
        
        var endRoundSate = new EndRoundContext()
        {
            RoundGame = roundGame
        };

        // A missing player round, or missing outing player rounds, means there is nothing to end.
        if (playerRounds == null || myPlayerRound == null)
        {
            endRoundSate.State = EndRoundState.NoActiveRound;
        }
        else if (myPlayerRound.IsFinalized)
        {
            endRoundSate.State = EndRoundState.RoundFinished;
        }
        else if (competition != null && (!competition.IsAcceptingSubmissions()))
        {
            endRoundSate.State = EndRoundState.CompetitionConcluded;
        }
        else if (playerRounds.IsAllScoringComplete(myPlayerRound))
        {
            endRoundSate.State = EndRoundState.ScoringComplete;
        }
        else if (playerRounds.IsNineHoleScoringComplete(myPlayerRound))
        {
            endRoundSate.State = EndRoundState.Scored9Holes;
        }
        else
        {
            endRoundSate.State = EndRoundState.ScoringIncomplete;
        }

        return endRoundSate;
    }

    /// <summary>
    /// The nine-hole check is repeated here on UserPlayerRound. When it passes, the title, message
    /// and finish text switch to the save-nine-holes wording.
    /// </summary>
    private static void ConfigureCasualPrompt(EndRoundFlow roundEndFlow, RoundGame roundGame, Alert.Builder alertBuilder)
    {
        var alertTitle = string.Empty;
        var scoreboardIncompleteMessage = Compete.Util.TextResource.EndRoundMessageCasualMainPlayerScoringIncomplete;
        var finishText = Compete.Util.TextResource.EndRoundActionFinishScoring;
        var exitWithoutSavingText = Compete.Util.TextResource.EndRoundActionExitWithoutSaving;
        var cancelText = Compete.Util.TextResource.DialogActionCancel;
        bool isNineHolesScoredComplete = false;

        if (roundGame.GolfOutingRound?.PlayerRounds?.IsNineHoleScoringComplete(roundGame.UserPlayerRound) == true)
        {
            alertTitle = Compete.Util.TextResource.EndRoundTitleScorecardIncomplete;
            scoreboardIncompleteMessage = Compete.Util.TextResource.EndRoundMessageCasualMainPlayerNineHolesScored;
            finishText = Compete.Util.TextResource.EndRoundActionSaveNineHoles;
            isNineHolesScoredComplete = true;
        }

        alertBuilder.SetTitle(alertTitle);
        alertBuilder.SetMessage(scoreboardIncompleteMessage);

        // For example, with IsFinalStep true and nine holes scored, the save-nine-holes action
        // still appears; with IsFinalStep true and fewer holes scored, only exit and cancel
        // remain.
        if (!roundEndFlow.IsFinalStep || isNineHolesScoredComplete)
        {
            alertBuilder.AddAction(finishText, AlertActionStyle.Default, alertAction =>
            {
                roundEndFlow.OnNext?.Invoke();
            });
        }

        // The destructive exit action is always offered, and it calls the exit handler.
        alertBuilder.AddAction(exitWithoutSavingText, AlertActionStyle.Destructive, alertAction =>
        {
            roundEndFlow.OnExit?.Invoke();
        });
    }

    /// <summary>
    /// Competition rounds have no nine-hole variant. Finish appears only when this is not the final
    /// step, and withdraw calls the exit handler.
    /// </summary>
    private static void ConfigureCompetitionPrompt(EndRoundFlow roundEndFlow, Alert.Builder alertBuilder)
    {
        alertBuilder.SetTitle(string.Empty);
        alertBuilder.SetMessage(Compete.Util.TextResource.EndRoundMessageCompetitionMainPlayerScoringIncomplete);

        if (!roundEndFlow.IsFinalStep)
        {
            alertBuilder.AddAction(Compete.Util.TextResource.EndRoundActionFinishScoring, AlertActionStyle.Default, alertAction =>
            {
                roundEndFlow.OnNext?.Invoke();
            });
        }

        alertBuilder.AddAction(Compete.Util.TextResource.EndRoundActionWithdraw, AlertActionStyle.Destructive, alertAction =>
        {
            roundEndFlow.OnExit?.Invoke();
        });
    }
}
