/*
 * Bridges the phone app and the paired watch over an XPC session. Initialize must be called once
 * to attach the handlers and open the session; before that, nothing is received or pushed. Each
 * incoming command is handed to the thread pool and dispatched in HandleCommandAsync to a helper
 * that calls the phone services and turns failures into Success false or a null payload, so the
 * watch still gets an answer. Account, round and hole events run the same helpers and send the
 * result as a no-reply push. RoundGameManager's loaded round and selected hole are shared by both
 * directions.
 */
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Services.Wearables.Interfaces;
using CyleRa.Compete.Services.Wearables.Models;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Social.Media;

namespace CyleRa.Compete.WatchApp.Core.Services;

/// <summary>
/// Phone side of the watch session: answers the watch's <see cref="CommandType"/> requests with
/// the phone's account, round and competition services, and pushes account, round and hole
/// changes to the watch as they happen.
/// </summary>
public class WatchAppService : IWatchAppService
{
    /// <summary>
    /// Set before any handler is attached, so a second Initialize returns early instead of
    /// subscribing every handler twice and sending each reply and push twice.
    /// </summary>
    private bool initialized;

    public IXPCSessionService Session { get; }

    protected IAuthenticationService AuthService { get; }
    protected IRoundScoringService RoundScoringService { get; }
    protected ICompeteRoundSetupService RoundSetupService { get; }
    protected IRoundGameManager RoundGameManager { get; }
    protected ICompetitionsService CompetitionsService { get; }
    protected ICompetitionLeaderboardsService LeaderboardsService { get; }
    protected ICustomerProfileService ProfileService { get; }
    protected IBitmapPhotoRepository PhotoRepository { get; }

    /// <summary>
    /// Every dependency is required and checked here. Construction subscribes to nothing; that
    /// waits for Initialize.
    /// </summary>
    public WatchAppService(
        IXPCSessionService session,
        IAuthenticationService authService,
        IRoundScoringService roundScoringService,
        ICompeteRoundSetupService roundSetupService,
        IRoundGameManager roundGameManager,
        ICompetitionsService competitionsService,
        ICompetitionLeaderboardsService leaderboardsService,
        ICustomerProfileService profileService,
        IBitmapPhotoRepository photoRepository)
    {
        Session = session ?? throw new ArgumentNullException(nameof(session));
        AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
        RoundScoringService = roundScoringService ?? throw new ArgumentNullException(nameof(roundScoringService));
        RoundSetupService = roundSetupService ?? throw new ArgumentNullException(nameof(roundSetupService));
        RoundGameManager = roundGameManager ?? throw new ArgumentNullException(nameof(roundGameManager));
        CompetitionsService = competitionsService ?? throw new ArgumentNullException(nameof(competitionsService));
        LeaderboardsService = leaderboardsService ?? throw new ArgumentNullException(nameof(leaderboardsService));
        ProfileService = profileService ?? throw new ArgumentNullException(nameof(profileService));
        PhotoRepository = photoRepository ?? throw new ArgumentNullException(nameof(photoRepository));
    }

    /// <summary>
    /// Attaches the handlers and opens the session; later calls do nothing.
    /// </summary>
    public void Initialize()
    {
        if (initialized)
        {
            return;
        }

        initialized = true;

        // Handlers go on before Session.Initialize, so messages that arrive as soon as the session
        // opens already have a receiver.
        Session.MessageReceived += OnSessionMessageReceived;

        // Sign-in, sign-out and account updates all push the whole account afresh, read back from
        // the services rather than from the event arguments.
        AuthService.AuthenticationSuccess += OnAccountChanged;
        AuthService.LogOutSuccess += OnAccountChanged;
        AuthService.OnAccountUpdatedEvent += OnAccountChanged;

        // Round start, end, update and score changes all go through one handler that sends the
        // full current round, or a null round when none can be read.
        RoundScoringService.RoundStarted += OnRoundChanged;
        RoundScoringService.RoundEnded += OnRoundChanged;
        RoundScoringService.RoundUpdated += OnRoundChanged;
        RoundScoringService.ScoreUpdated += OnRoundChanged;

        RoundGameManager.SelectedHoleChanged += OnSelectedHoleChanged;

        Session.Initialize();
    }

    #region Watch requests

    protected void OnSessionMessageReceived(object sender, Message message)
    {
        // Replies to the phone's own requests are not commands.
        if (message == null || message.Phrase == Phrase.Response || !message.TryGetCommand(out CommandType command))
        {
            return;
        }

        // The work runs on the thread pool so the session's event is not held while the phone
        // services answer. The task is discarded, and the helpers catch their own failures.
        _ = Task.Run(() => HandleCommandAsync(command, message));
    }

    /// <summary>
    /// Virtual so a subclass can change the dispatch. A command not listed here gets no reply at
    /// all.
    /// </summary>
    protected virtual async Task HandleCommandAsync(CommandType command, Message message)
    {
        switch (command)
        {
            case CommandType.AccountUpdate:
                await ReplyAsync(message, command, await TryGetAccountInfoAsync());
                break;

            case CommandType.RoundGameUpdate:
                // The watch opens the round on its current hole, where the phone resumes it: the hole goes first.
                await RoundGameManager.LoadRoundDataIfNeededAsync(false, false);
                // With no round loaded, no hole push is sent and the reply carries a null
                // RoundGame.
                if (RoundGameManager.RoundGame != null)
                {
                    await PushAsync(CommandType.RoundGameState, new RoundStateInfo { CurrentHole = RoundGameManager.SelectedHole });
                }

                await ReplyAsync(message, command, new RoundGameInfo { RoundGame = await GetWatchRoundGameAsync() });
                break;

            case CommandType.RoundGameState:
                // The hole the watch reports is applied but never answered, even when it was sent
                // as a request.
                await SetCurrentHoleAsync(message.GetPayload<RoundStateInfo>());
                break;

            case CommandType.RoundGameStart:
                await ReplyAsync(message, command, await StartRoundAsync(message.GetPayload<RoundStartRequest>()));
                break;

            case CommandType.RoundGameEnd:
                await ReplyAsync(message, command, await EndRoundAsync(message.GetPayload<RoundEndRequest>()));
                break;

            case CommandType.ScoreUpdate:
                await ReplyAsync(message, command, await UpdateScoreAsync(message.GetPayload<RoundScoreRequest>()));
                break;

            case CommandType.CompetitionDetails:
                await ReplyAsync(message, command, await GetCompetitionAsync(message.GetPayload<CompetitionIdRequest>()));
                break;

            case CommandType.CompetitionLeaderboard:
                await ReplyAsync(message, command, await GetLeaderboardAsync(message.GetPayload<CompetitionLeaderboardRequest>()));
                break;
        }
    }

    /// <summary>
    /// Answers a request under its id; a push (no reply expected) gets no answer.
    /// </summary>
    protected async Task ReplyAsync<T>(Message request, CommandType command, T payload) where T : class
    {
        // A NoReply message reaches here after its helper has already run, so that result is
        // computed and then dropped; only a Request is answered.
        if (request.Phrase != Phrase.Request)
        {
            return;
        }

        Message response = new Message.Builder()
            .ConfigureResponse(request)
            .SetCommand(command)
            .SetPayload(payload)
            .Build();

        await Session.TransmitMessage(response);
    }

    /// <summary>
    /// Shared by the account reply and the account push, so both send null on any failure.
    /// </summary>
    protected async Task<AccountInfo> TryGetAccountInfoAsync()
    {
        try
        {
            return await GetAccountInfoAsync();
        }
        catch (Exception)
        {
            // No payload: the watch caches nothing and asks again later.
            return null;
        }
    }

    protected virtual async Task<AccountInfo> GetAccountInfoAsync()
    {
        // The profile is fetched only when signed in, and IsAuthenticated is reported false when
        // that profile comes back null, so a signed-in session with no profile looks signed out to
        // the watch.
        bool isAuthenticated = await AuthService.IsAuthenticated();
        UserProfile profile = isAuthenticated ? await AuthService.GetUserProfileAsync(false) : null;

        return new AccountInfo
        {
            IsAuthenticated = isAuthenticated && profile != null,
            UserProfile = profile == null ? null : new WatchUserProfile
            {
                CustomerId = profile.Guid,
                FirstName = profile.FirstName,
                LastName = profile.LastName,
                Gender = profile.Gender,
                Handicap = profile.Handicap,
                PhotoUrl = await GetPhotoUrlAsync(),
            }
        };
    }

    /// <summary>
    /// The avatar is optional on the watch, so a failed profile lookup leaves it out.
    /// </summary>
    protected async Task<string> GetPhotoUrlAsync()
    {
        try
        {
            // A missing profile or a blank avatar gives null without calling the photo repository;
            // otherwise the stored avatar reference is turned into a web URL.
            string avatarUri = (await ProfileService.GetCustomerProfileAsync())?.AvatarUri;
            return string.IsNullOrWhiteSpace(avatarUri) ? null : PhotoRepository.GetPhotoWebUrl(avatarUri);
        }
        catch (Exception)
        {
            return null;
        }
    }

    protected async Task<WatchRoundGame> GetWatchRoundGameAsync()
    {
        // No active round gives a null WatchRoundGame, which replies and pushes send as RoundGame
        // null.
        RoundGame roundGame = await RoundScoringService.GetRoundGame(false);
        return roundGame == null ? null : new WatchRoundGame(roundGame);
    }

    protected async Task SetCurrentHoleAsync(RoundStateInfo stateInfo)
    {
        // A null state or a null hole changes nothing, so a malformed message cannot clear the
        // selection.
        if (stateInfo?.CurrentHole == null)
        {
            return;
        }

        // The setter ignores holes outside the loaded round.
        await RoundGameManager.LoadRoundDataIfNeededAsync(true, false);
        RoundGameManager.SelectedHole = stateInfo.CurrentHole;
    }

    /// <summary>
    /// Starts a casual round from the watch's course, tees and starting hole: 18 holes on a course
    /// with more than nine, else the front nine; handicap scoring off; no guests.
    /// </summary>
    protected virtual async Task<RoundStartResponse> StartRoundAsync(RoundStartRequest request)
    {
        WatchRoundSetup setup = request?.RoundSetup;
        if (setup?.GolfCourse == null || setup.Marker == null)
        {
            return new RoundStartResponse { Success = false };
        }

        try
        {
            // Reset first so values from an earlier setup, such as guests or round type, do not
            // carry into this round.
            RoundSetupService.ResetRoundSetup();
            RoundSetupService.SelectedGolfCourse = setup.GolfCourse;
            RoundSetupService.SelectedMarker = setup.Marker;
            // A starting hole of 0 or below becomes 1, so an unset value starts the round at the
            // first hole.
            RoundSetupService.StartingHole = setup.StartingHole > 0 ? setup.StartingHole : 1;
            // A 12-hole course gives Standard_18_Holes and a 9-hole course gives Front_9, by the
            // more-than-nine test.
            RoundSetupService.RoundType = setup.GolfCourse.NumberOfHoles > 9 ? RoundType.Standard_18_Holes : RoundType.Front_9;
            RoundSetupService.GuestGolfers = new List<PlayerGroup>();

            await RoundScoringService.StartPlayerRound(RoundSetupService, false);

            // Success is judged by reading the round back, so a start that raised nothing but left
            // no round still reports false.
            WatchRoundGame roundGame = await GetWatchRoundGameAsync();
            return new RoundStartResponse { Success = roundGame != null, RoundGame = roundGame };
        }
        catch (Exception)
        {
            return new RoundStartResponse { Success = false };
        }
    }

    protected virtual async Task<RoundEndResponse> EndRoundAsync(RoundEndRequest request)
    {
        try
        {
            // A null request or a missing SaveRound passes false, and any exception from ending
            // the round reports Success false.
            await RoundScoringService.EndPlayerRound(request?.SaveRound ?? false);
            return new RoundEndResponse { Success = true };
        }
        catch (Exception)
        {
            return new RoundEndResponse { Success = false };
        }
    }

    protected virtual async Task<RoundScoreResponse> UpdateScoreAsync(RoundScoreRequest request)
    {
        if (request?.ScoreUpdate == null)
        {
            return new RoundScoreResponse { Success = false };
        }

        try
        {
            // The round is loaded before the update so the scores land on the current round. The
            // reply then carries the updated round, so the watch gets it in the same answer.
            await RoundGameManager.LoadRoundDataIfNeededAsync(true, false);
            await RoundGameManager.UpdateScoresAsync(request.ScoreUpdate);
            return new RoundScoreResponse { Success = true, RoundGame = await GetWatchRoundGameAsync() };
        }
        catch (Exception)
        {
            return new RoundScoreResponse { Success = false };
        }
    }

    protected virtual async Task<CompetitionDetailsResponse> GetCompetitionAsync(CompetitionIdRequest request)
    {
        try
        {
            // A null request gives Success false without calling the service.
            var competition = request == null ? null : await CompetitionsService.GetCompetitionDetailAsync(request.CompetitionId);
            return new CompetitionDetailsResponse { Success = competition != null, Competition = competition };
        }
        catch (Exception)
        {
            return new CompetitionDetailsResponse { Success = false };
        }
    }

    /// <summary>
    /// The watch names only the competition; a missing division or round is the competition's first.
    /// </summary>
    protected virtual async Task<CompetitionLeaderboardResponse> GetLeaderboardAsync(CompetitionLeaderboardRequest request)
    {
        if (request == null)
        {
            return new CompetitionLeaderboardResponse { Success = false };
        }

        try
        {
            int divisionId = request.DivisionId;
            int roundId = request.RoundId;
            // Zero, the int default, means the watch left that id out. The competition is fetched
            // only when one of the two ids is missing.
            if (divisionId == default || roundId == default)
            {
                var competition = await CompetitionsService.GetCompetitionDetailAsync(request.CompetitionId);
                // For example, DivisionId 0 with RoundId 7 takes the first division's id and keeps
                // round 7. A competition with no divisions leaves the division at 0, which is
                // passed on as is.
                divisionId = divisionId != default ? divisionId : competition?.Divisions?.FirstOrDefault()?.DivisionId ?? default;
                roundId = roundId != default ? roundId : competition?.Rounds?.FirstOrDefault()?.CompetitionRoundId ?? default;
            }

            var leaderboard = await LeaderboardsService.GetCompetitionLeaderboardAsync(request.CompetitionId, divisionId, roundId, 1, int.MaxValue);
            // Success follows whether a leaderboard came back, and only its Items list reaches the
            // watch.
            return new CompetitionLeaderboardResponse { Success = leaderboard != null, LeaderboardItems = leaderboard?.Items };
        }
        catch (Exception)
        {
            return new CompetitionLeaderboardResponse { Success = false };
        }
    }

    #endregion

    #region Pushes to the watch

    protected void OnAccountChanged(object sender, EventArgs e)
    {
        // The account read catches its own failures and PushAsync catches send failures, so
        // neither escapes into the discarded task.
        _ = Task.Run(async () => await PushAsync(CommandType.AccountUpdate, await TryGetAccountInfoAsync()));
    }

    protected void OnRoundChanged(object sender, EventArgs e)
    {
        // Unlike the account push, this wraps the round read in its own catch, because
        // GetWatchRoundGameAsync does not catch.
        _ = Task.Run(async () =>
        {
            try
            {
                await PushAsync(CommandType.RoundGameUpdate, new RoundGameInfo { RoundGame = await GetWatchRoundGameAsync() });
            }
            catch (Exception)
            {
                // The watch asks for the round again when it next needs it.
            }
        });
    }

    protected void OnSelectedHoleChanged(object sender, EventArgs e)
    {
        // SelectedHole is read here on the event's thread, so the push carries the hole as it was
        // at the event, even if it changes before the task runs.
        var stateInfo = new RoundStateInfo { CurrentHole = RoundGameManager.SelectedHole };
        _ = Task.Run(() => PushAsync(CommandType.RoundGameState, stateInfo));
    }

    /// <summary>
    /// Sends without waiting for an answer; a watch that cannot be reached misses the update.
    /// </summary>
    protected async Task PushAsync<T>(CommandType command, T payload) where T : class
    {
        // NoReply marks a push. When this class receives that phrase, ReplyAsync also skips
        // answering it.
        Message message = new Message.Builder()
            .SetPhrase(Phrase.NoReply)
            .SetCommand(command)
            .SetPayload(payload)
            .Build();

        try
        {
            // Send failures are swallowed, so an unreachable watch does not fault the push task.
            await Session.TransmitMessage(message);
        }
        catch (Exception)
        {
        }
    }

    #endregion
}
