/*
 * Decides how course play begins when the user starts a competition round or accepts a group
 * scoring invite, taking into account any round the scoring service already holds. Both entry
 * points run their work on a background task and show a busy indicator through the passed view
 * manager. Navigation is sent back to the UI thread through ThreadingUtil.RunOnUiThread and
 * carried out by the round start controller. When a saved round exists, an alert lets the user
 * continue it, end it without saving or cancel. Ending it then sets up the round that was
 * requested. The starting view passed to scoring comes from remote app settings, chosen by the
 * country of the device's reverse-geocoded location, and falls back to GPS.
 */
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Interfaces;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Errors;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using Microsoft.Maui.Devices.Sensors;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Threading;

namespace CyleRa.Compete.CoursePlay.Util
{
    public static class RoundStartUtil
    {
        #region Injected Services

        /// <summary>
        /// Each service property calls Locator.Get on every read and keeps no instance of its own,
        /// so every use below performs a fresh lookup.
        /// </summary>
        private static IRoundScoringService RoundScoringService
        {
            get
            {
                return Locator.Get<IRoundScoringService>();
            }
        }

        private static ICompetitionsService CompetitionsService
        {
            get
            {
                return Locator.Get<ICompetitionsService>();
            }
        }

        private static ICompetitionEntriesService EntriesService
        {
            get
            {
                return Locator.Get<ICompetitionEntriesService>();
            }
        }

        private static IRoundStartController RoundController
        {
            get
            {
                return Locator.Get<IRoundStartController>();
            }
        }

        private static ICompetitionDetailsService CompetitionDetailsService
        {
            get
            {
                return Locator.Get<ICompetitionDetailsService>();
            }
        }

        private static IGolfOutingsService OutingsService
        {
            get
            {
                return Locator.Get<IGolfOutingsService>();
            }
        }

        private static IPlayerRoundsService RoundsService 
        {
            get 
            { 
                return Locator.Get<IPlayerRoundsService>(); 
            } 
        }

        private static IRoundSettingsService RoundSettingsService
        {
            get { return Locator.Get<IRoundSettingsService>(); }
        }

        #endregion

        /// <summary>
        /// Fetches the full competition metadata on a background task, then hands it to the
        /// metadata overload, which starts a task of its own. The returned task is discarded, so
        /// the caller regains control before any of this has run.
        /// </summary>
        public static void TryStartRound(this IProgressViewManager viewManager, CompetitionDetail competitionDetails)
        {
            Task.Run(async () =>
            {
                var competitionMetadata = await CompetitionDetailsService.GetCompetitionDetailsAsync(competitionDetails, true);

                TryStartRound(viewManager, competitionMetadata);
            });
        }

        /// <summary>
        /// Returns without any indicator or alert when RoundConfigFactory yields no configuration
        /// for the metadata. The competition can be null when the metadata is null, and it is later
        /// compared with the saved round's competition.
        /// </summary>
        public static void TryStartRound(this IProgressViewManager viewManager, CompetitionMetadata competitionDetails)
        {
            CompetitionDetail competition = competitionDetails?.Competition;

            RoundConfiguration roundConfig = RoundConfigFactory.CreateForCompetition(competitionDetails);

            if (roundConfig == null)
            {
                return;
            }

            Task.Run(async () =>
            {
                // Busy is cleared once a branch has been chosen, which can happen while an alert
                // is still on screen. The alert handlers run later, and EndPlayerRound sets busy
                // again for its own work.
                viewManager.InvokeIsBusy(true);

                // A null round game means no round is saved, which selects the new-round branch
                // below.
                RoundGame roundGame = await RoundScoringService?.GetRoundGame();

                PlayerRoundDetail savedPlayerRound = roundGame?.PlayerRound;
                CompetitionDetail savedCompetition = roundGame?.Competition;
                GolfCourse savedGolfCourse = roundGame?.GolfCourse;
                CompetitionDivisionEntry divisionEntry = null;
                bool entryCheckFailed = false;

                // Fetched before branching so every ContinueToRound call can use it; this uses a
                // new CancellationTokenSource that nothing here keeps or cancels.
                var startingView = await GetCoursePlayStartingViewAsync();

                // Refreshes the saved competition and the user's entry in it. Any failure is
                // recorded in entryCheckFailed, so the entry is not later treated as invalid.
                if (savedCompetition != null)
                {
                    try
                    {
                        // The division id is read from the saved copy before that copy is replaced
                        // by the refreshed one, and defaults to 0 when there is no default
                        // division.
                        int divisionId = savedCompetition?.GetDefaultDivision()?.DivisionId ?? 0;
                        savedCompetition = await CompetitionsService.GetCompetitionDetailAsync(savedCompetition.CompetitionId);
                        divisionEntry = await EntriesService.GetMyCompetitionEntryAsync(savedCompetition, divisionId);
                    }
                    catch
                    {
                        entryCheckFailed = true;
                    }
                }

                // roundGame present?
                if (roundGame == null)
                {
                    // new? -> start

                    if (competitionDetails?.CurrentUserPlayerRound?.PlayerRoundId != null)
                    {
                        // No round is saved locally, but the metadata shows the user already has a
                        // player round in this competition, so scoring resumes instead of a new
                        // setup.
                        ContinueToRound(startingView);
                    }
                    else
                    {
                        SetupRound();
                    }
                }
                else
                {
                    // The static object.Equals on two nullable ids treats two nulls as equal. So a
                    // saved round with no competition, requested with metadata that has no
                    // competition, also continues. Example: requested id 42 and saved id 42
                    // continue with no alert.
                    if (Equals(competition?.CompetitionId, savedCompetition?.CompetitionId))
                    {
                        ContinueToRound(startingView);
                    }
                    else if (savedPlayerRound?.IsFinalized == true)
                    {
                        // A finalized saved round is discarded without asking, and the new round
                        // is then set up.
                        EndPlayerRound(false);
                    }
                    else if (savedCompetition != null && !savedCompetition.IsAcceptingSubmissions())
                    {
                        // The saved competition no longer accepts submissions, so the alert's only
                        // action, OK, ends the old round.
                        string alertTitle = string.Format(TextResource.ActiveRoundTitleCompetitionExistingRoundFormat, savedCompetition?.Title);
                        string alertMessage = TextResource.ActiveRoundMessageCompetitionNotAcceptingSubmissions;
                        AlertUtil.PresentAlert(new Alert.Builder()
                            .SetTitle(alertTitle)
                            .SetMessage(alertMessage)
                            .AddAction(TextResource.DialogActionOK, style: AlertActionStyle.Default, (a) =>
                            {
                                EndPlayerRound(false);
                            })
                            .Build());
                    }
                    else
                    {
                        // present Alert with message
                        string alertTitle;
                        string alertMessage;
                        // A casual round, an entry that could not be checked, or a valid entry that
                        // is neither disqualified nor withdrawn, may finish or drop the old round.
                        // Any other entry state can only end it.
                        if (savedCompetition == null || entryCheckFailed || (divisionEntry != null && !divisionEntry.IsDisqualified && !divisionEntry.IsWithdrawn))
                        {
                            // Casual wording is the default and is replaced below when the saved
                            // round belongs to a competition.
                            alertTitle = string.Format(TextResource.ActiveRoundTitleCasualExistingRoundFormat, savedGolfCourse?.CourseName);
                            alertMessage = TextResource.ActiveRoundMessageCasualEndRoundBeforeContinuing;
                            string finishButtonTitle = TextResource.EndRoundActionFinishScoring;
                            string exitButtonTitle = TextResource.EndRoundActionExitWithoutSaving;
                            string cancelButtonTitle = TextResource.DialogActionCancel;
                            if (savedCompetition != null)
                            {
                                alertTitle = string.Format(TextResource.ActiveRoundTitleCompetitionExistingRoundFormat, savedCompetition?.Title);
                                alertMessage = TextResource.ActiveRoundMessageCompetitionEndRoundBeforeContinuing;
                                // In the competition case the destructive action is labelled
                                // withdraw but runs the same EndPlayerRound(false) path as the
                                // casual exit.
                                exitButtonTitle = TextResource.EndRoundActionWithdraw;
                            }

                            AlertUtil.PresentAlert(new Alert.Builder()
                                .SetTitle(alertTitle)
                                .SetMessage(alertMessage)
                                .AddAction(finishButtonTitle, style: AlertActionStyle.Default, (a) =>
                                {
                                    // Finish hands control to ContinueToRoundScoring with the
                                    // saved round still in place, so the requested competition is
                                    // not set up here; Cancel has no handler and changes nothing.
                                    ContinueToRound(startingView);
                                })
                                .AddAction(exitButtonTitle, AlertActionStyle.Destructive, a =>
                                {
                                    EndPlayerRound(false);
                                })
                                .AddAction(cancelButtonTitle, style: AlertActionStyle.Cancel)
                                .Build());
                        }
                        else
                        {
                            // Reached when the check succeeded but found no entry, or found one
                            // that is disqualified or withdrawn; the only action ends the old
                            // round.
                            alertTitle = string.Format(TextResource.ActiveRoundTitleCompetitionExistingRoundFormat, savedCompetition?.Title);
                            alertMessage = TextResource.ErrorMessageCompetitionEntryInvalid;

                            AlertUtil.PresentAlert(new Alert.Builder()
                                .SetTitle(alertTitle)
                                .SetMessage(alertMessage)
                                .AddAction(TextResource.DialogActionOK, style: AlertActionStyle.Default, (a) =>
                                {
                                    EndPlayerRound(false);
                                })
                                .Build());
                        }
                    }
                }

                viewManager.InvokeIsBusy(false);

                #region Local Methods

                // Always sets up the requested competition from the metadata, never the saved one,
                // and runs on the UI thread because the controller navigates.
                void SetupRound()
                {
                    ThreadingUtil.RunOnUiThread(viewManager, () =>
                    {
                        RoundController.SetupCompetitionRound(competitionDetails?.Competition, roundConfig);
                    });
                }

                void ContinueToRound(RoundStartingView startingView)
                {
                    ThreadingUtil.RunOnUiThread(viewManager, () =>
                    {
                        RoundController.ContinueToRoundScoring(startingView);
                    });
                }

                // Declared async void and awaited by nothing, so every failure has to be handled
                // inside. ErrorUtil.TryHandleError gets the first chance, and
                // Errors.ErrorUtil.HandleError takes anything it declines.
                async void EndPlayerRound(bool saveRound)
                {
                    viewManager.InvokeIsBusy(true);

                    try
                    {
                        if (saveRound)
                        {
                            await RoundScoringService.EndPlayerRound(true);
                        }
                        else
                        {
                            await RoundEndUtil.EndPlayerRoundWithoutSaving(RoundScoringService);
                        }
                        // Reached only after the old round has ended; if ending throws, the catch
                        // skips this and the new round is not set up.
                        SetupRound();
                    }
                    catch (Exception ex)
                    {
                        if (!ErrorUtil.TryHandleError(ex))
                        {
                            Errors.ErrorUtil.HandleError(ex);
                        }
                    }
                    // The catch does not rethrow, so busy is cleared whether or not ending
                    // succeeded.
                    viewManager.InvokeIsBusy(false);
                }

                #endregion
            });
        }

        /// <summary>
        /// Joins an existing group outing round as the invitee, where inviteeID is matched against
        /// each player round's PlayerCustomerId.
        /// </summary>
        public static void TryJoiningGroupRound(this IProgressViewManager viewManager, Guid inviteeID, int outingID, int outingRoundID)
        {
            RoundConfiguration roundConfig = RoundConfigFactory.CreateForGroupScoring();

            if (roundConfig == null)
            {
                return;
            }

            Task.Run(async () =>
            {
                viewManager.InvokeIsBusy(true);

                RoundGame roundGame = await RoundScoringService?.GetRoundGame();

                CompetitionDetail savedCompetition = roundGame?.Competition;
                GolfCourse savedGolfCourse = roundGame?.GolfCourse;

                var startingView = await GetCoursePlayStartingViewAsync();

                // Busy is cleared before any alert is shown here, and the join work in SetupRound
                // sets it again.
                viewManager.InvokeIsBusy(false);

                // Unlike the competition flow, no entry or competition state is checked: any saved
                // round triggers the prompt.
                if (roundGame == null)
                {
                    SetupRound();
                }
                else 
                {
                    // present Alert with message
                    string alertTitle = string.Format(TextResource.ActiveRoundTitleCasualExistingRoundFormat, savedGolfCourse?.CourseName);
                    string alertMessage = TextResource.ActiveRoundMessageEndCasualRoundBeforeContinuing;
                    string finishButtonTitle = TextResource.EndRoundActionFinishScoring;
                    string exitButtonTitle = TextResource.EndRoundActionExitWithoutSaving;
                    string cancelButtonTitle = TextResource.DialogActionCancel;
                    if (savedCompetition != null)
                    {
                        alertTitle = string.Format(TextResource.ActiveRoundTitleCompetitionExistingRoundFormat, savedGolfCourse?.CourseName);
                        alertMessage = TextResource.ActiveRoundMessageEndCompetitionRoundBeforeContinuing;
                        exitButtonTitle = TextResource.EndRoundActionWithdraw;
                    }

                    AlertUtil.PresentAlert(new Alert.Builder()
                        .SetTitle(alertTitle)
                        .SetMessage(alertMessage)
                        .AddAction(finishButtonTitle, style: AlertActionStyle.Default, (a) =>
                        {
                            ContinueToRound(startingView);
                        })
                        .AddAction(exitButtonTitle, AlertActionStyle.Destructive, a =>
                        {
                            EndPlayerRound(false);
                        })
                        .AddAction(cancelButtonTitle, style: AlertActionStyle.Cancel)
                        .Build());
                }

                #region Local Methods

                // Does the network work of joining. It turns on auto-scoring in round settings,
                // then loads the outing round and finds the invitee's player round. Next it
                // resumes that round and accepts the shared scorecard at the same time, reports
                // analytics, and only then navigates on the UI thread.
                async void SetupRound()
                {
                    try
                    {
                        viewManager.InvokeIsBusy(true);
                        var settingsOperation = RoundSettingsService.PerformOperation(
                            (RoundSettings roundSettings) =>
                            {
                                roundSettings.AutoScoringEnabled = true;
                            }
                        );
                        // Awaited before anything else, so auto-scoring is already on when the
                        // player round is resumed.
                        await settingsOperation;
                        var outingRoundOperation = OutingsService.GetGolfOutingRound(outingID, outingRoundID);

                        GolfOutingRoundDetail outing = await outingRoundOperation;

                        // With no matching invitee, round is null and reading round.GolfOutingId
                        // below throws. The catch passes that to error handling, so no round is
                        // resumed and no navigation happens.
                        var round = outing.PlayerRounds.FirstOrDefault(round => round.PlayerCustomerId == inviteeID);
                        int playerRoundID = round?.PlayerRoundId ?? 0;

                        var operations = new List<Task>();
                        operations.Add(RoundScoringService.ResumePlayerRound(playerRoundID, round.GolfOutingId.Value , outing.GolfOutingRoundId, null));
                        operations.Add(RoundsService.AcceptSharedScorecardPlayerRoundAsync(playerRoundID));

                        // Task.WhenAll rethrows if either operation fails, which skips analytics
                        // and navigation, though the other operation may already have completed.
                        await Task.WhenAll(operations);

                        AnalyticsFactory.ReportGroupScoringInviteAccepted();
                        ThreadingUtil.RunOnUiThread(viewManager, () =>
                        {
                            RoundController.SetupQuickGroupScoringRound(inviteeID, outingID, outingRoundID, roundConfig);
                        });
                    }
                    catch (Exception ex)
                    {
                        if (!ErrorUtil.TryHandleError(ex))
                        {
                            Errors.ErrorUtil.HandleError(ex);
                        }
                    }
                    viewManager.InvokeIsBusy(false);
                }


                void ContinueToRound(RoundStartingView startingView)
                {
                    ThreadingUtil.RunOnUiThread(viewManager, () =>
                    {
                        RoundController.ContinueToRoundScoring(startingView);
                    });
                }

                // SetupRound is async void and is not awaited, so this method reaches its final
                // busy-clearing line once SetupRound hits its first await; SetupRound handles its
                // own errors and busy state.
                async void EndPlayerRound(bool saveRound)
                {
                    viewManager.InvokeIsBusy(true);

                    try
                    {
                        if (saveRound)
                        {
                            await RoundScoringService.EndPlayerRound(true);
                        }
                        else
                        {
                            await RoundEndUtil.EndPlayerRoundWithoutSaving(RoundScoringService);
                        }
                        SetupRound();
                    }
                    catch (Exception ex)
                    {
                        if (!ErrorUtil.TryHandleError(ex))
                        {
                            Errors.ErrorUtil.HandleError(ex);
                        }
                    }
                    viewManager.InvokeIsBusy(false);
                }

                #endregion
            });
        }

        /// <summary>
        /// Runs the remote settings fetch and reverse geocoding in parallel when no placemark is
        /// given. The first custom entry whose Regions contain the country code wins, then the
        /// settings default, then GPS. Example: an entry with Regions containing "GB" and a
        /// placemark with CountryCode "GB" returns that entry's view.
        /// </summary>
        public static async Task<RoundStartingView> CoursePlayStartingViewAsync(
            CancellationTokenSource cts, 
            Placemark placemark = null)
        {
            IRemoteConfigService remoteConfigService = Locator.Get<IRemoteConfigService>();
            Task<AppSettingData> settingsTask = remoteConfigService?.GetAppSettingsAsync();
            if (placemark == null)
            {
                Task<Placemark> placemarkTask = LocationManagerUtil.GetReverseGeocodingAsync(cts);
                await Task.WhenAll(settingsTask, placemarkTask);
                placemark = placemarkTask.Result;
            }
            else
            {
                await settingsTask;
            }
            // Reading Result does not block, because the settings task was awaited in both
            // branches above.
            AppSettingData appSettings = settingsTask.Result;

            if (appSettings != null && placemark != null)
            {
                // Contains matches the placemark's CountryCode exactly against each entry's
                // Regions, so the order of RoundCustomStartingViews decides which entry wins.
                RoundCustomStartingView customRegionStartingView = appSettings.RoundCustomStartingViews?.FirstOrDefault(x => x.Regions.Contains(placemark.CountryCode));
                if (customRegionStartingView != null)
                {
                    return customRegionStartingView.StartingView;
                }
            }

            return appSettings?.RoundDefaultStartingView ?? RoundStartingView.GPS;
        }

        /// <summary>
        /// Always reverse-geocodes, because no placemark is passed, with a token source that the
        /// caller cannot cancel.
        /// </summary>
        public static async Task<RoundStartingView> GetCoursePlayStartingViewAsync()
        {
            return await CoursePlayStartingViewAsync(new CancellationTokenSource());
        }
    }
}
