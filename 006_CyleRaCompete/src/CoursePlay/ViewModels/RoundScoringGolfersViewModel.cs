/*
 * Builds the list of golfer score rows for the currently selected hole and decides whether the
 * modify-round button is shown. The constructor subscribes to the round game manager's events and
 * Dispose unsubscribes them. Updates, score changes and hole selection changes all rebuild the
 * rows. The user's own player round comes first, followed by other rounds in the same tee group,
 * each showing a gross score, a score image and an enter or edit label. Rows for rounds that are
 * not finalized can be clicked, which opens a score update view with a change context for that
 * hole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Social.Media;
using CyleRa.Compete.Util;
using System.Threading.Tasks;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.ScoringEngine.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class RoundScoringGolfersViewModel : BaseViewModel
    {
        protected IRoundScoringGolfersViewManager ViewManager { get; }
        protected IRoundGameManager RoundGameManager { get; }
        protected IBitmapPhotoRepository PhotoRespository { get; }
        /// <summary>
        /// Each rebuild replaces the list rather than changing it in place, and the view is then
        /// told through OnPlayerScoresUpdated.
        /// </summary>
        public IList<GolferScoreItem> GolferScoreItems { get; protected set; }

        public RoundScoringGolfersViewModel(IRoundScoringGolfersViewManager viewManager,
            IRoundGameManager roundGameManager,
            IBitmapPhotoRepository photoRepository) : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            RoundGameManager = roundGameManager ?? throw new ArgumentNullException(nameof(roundGameManager));
            PhotoRespository = photoRepository ?? throw new ArgumentNullException(nameof(photoRepository));

            // Ensure events hooked up only once.
            UnregisterEvents();
            RegisterEvents();
        }

        public override void Dispose()
        {
            base.Dispose();
            // Unhooks the handlers so the manager stops calling into this view model after
            // disposal.
            UnregisterEvents();
        }

        public void Initialize()
        {
            UpdateVisibilityOfModifyRound();
        }

        public virtual void UpdateVisibilityOfModifyRound()
        {
            var playerRounds = RoundGameManager?.RoundGame?.GolfOutingRound?.PlayerRounds;
            // Missing round data counts as neither nine-hole complete nor finalized.
            var isNineHoleComplete = playerRounds?.IsNineHoleScoringComplete(RoundGameManager?.RoundGame?.UserPlayerRound) ?? false;
            var isFinalized = playerRounds?.IsAnyRoundFinalized() ?? false;
            // The button shows only when no round is finalized, nine-hole scoring is not complete
            // and the round is known to be non-competition. The comparison with false makes a null
            // RoundGame, where null == false is false, hide the button.
            var shouldShowModifyRound = (!isFinalized && !isNineHoleComplete &&
                                         RoundGameManager?.RoundGame?.IsCompetitionRound == false);
            
            RunOnUiThread(() =>
            {
                ViewManager?.ShowModifyRoundBtn(shouldShowModifyRound);
            });
        }

        public void UpdateScore(ScoreUpdateRequest scoreUpdateRequest)
        {
            ExecuteLoadingTask(async () =>
            {
                await RoundGameManager.UpdateScoresAsync(scoreUpdateRequest);
            });
        }

        public override void HandleError(Exception error)
        {
            // ErrorUtil handles the error first, and only errors it leaves unhandled go to the
            // base handler.
            var handled = ErrorUtil.TryHandleError(error);
            if (!handled)
            {
                base.HandleError(error);
            }
        }

        protected void RegisterEvents()
        {
            RoundGameManager.RoundGameLoaded += OnRoundGameLoaded;
            // RoundGameUpdated and RoundScoreChanged share one handler, and together with
            // SelectedHoleChanged they all end in UpdateGolferScoreItems.
            RoundGameManager.RoundGameUpdated += OnRoundScoreChanged;
            RoundGameManager.RoundScoreChanged += OnRoundScoreChanged;
            RoundGameManager.SelectedHoleChanged += OnSelectedHoleChanged;
        }

        protected void UnregisterEvents()
        {
            // Must mirror RegisterEvents exactly, or a handler would stay attached after Dispose.
            RoundGameManager.RoundGameLoaded -= OnRoundGameLoaded;
            RoundGameManager.RoundGameUpdated -= OnRoundScoreChanged;
            RoundGameManager.RoundScoreChanged -= OnRoundScoreChanged;
            RoundGameManager.SelectedHoleChanged -= OnSelectedHoleChanged;
        }

        protected void OnRoundGameLoaded(object sender, EventArgs e)
        {

        }

        protected void OnRoundGameUpdated(object sender, EventArgs e)
        {
            UpdateGolferScoreItems();
        }

        protected void OnRoundScoreChanged(object sender, EventArgs e)
        {
            // Forwards to OnRoundGameUpdated so every trigger rebuilds the rows the same way.
            OnRoundGameUpdated(sender, e);
        }

        protected void OnSelectedHoleChanged(object sender, EventArgs e)
        {
            OnRoundGameUpdated(sender, e);
        }

        public async Task RefreshData()
        {
            // IsBusy(false) is called even if the load throws, so the busy state is always cleared.
            ViewManager.IsBusy(true);
            try
            {
                await RoundGameManager.LoadRoundDataIfNeededAsync(true);
                UpdateGolferScoreItems();
                // Also needed because UpdateGolferScoreItems returns early, without updating
                // visibility, when there is no round game or selected hole.
                UpdateVisibilityOfModifyRound();
            }
            finally
            {
                ViewManager.IsBusy(false);
            }
        }

        public void UpdateGolferScoreItems()
        {
            var roundGame = RoundGameManager.RoundGame;
            // Without a round game or a selected hole no rows can be built, so the previous list
            // is kept.
            if (roundGame == null || RoundGameManager.SelectedHole == null)
            {
                return;
            }

            var golferListItems = new List<GolferScoreItem>();

            var mainPlayerProfile = roundGame?.PlayerRound?.GetMainCustomerProfile();
            if (mainPlayerProfile != null)
            {
                // The user's own round is always the first row when its profile exists.
                golferListItems.Add(ToGolferScoreItem(mainPlayerProfile, roundGame?.PlayerRound, RoundGameManager.SelectedHole.Value));
            }
            if (roundGame?.OtherRounds != null)
            {
                // Keeps only rounds whose tee group id equals the user's. Null entries or rounds
                // without a profile can pass the filter when ids are null, but they are dropped by
                // the profile check below.
                foreach (var playerRound in roundGame.OtherRounds.Where(x => x?.GolfOutingRoundTeeGroupId == roundGame?.PlayerRound?.GolfOutingRoundTeeGroupId).ToList())
                {
                    var customerProfile = playerRound?.GetMainCustomerProfile();
                    if (customerProfile != null)
                    {
                        golferListItems.Add(ToGolferScoreItem(customerProfile, playerRound, RoundGameManager.SelectedHole.Value));
                    }
                }
            }

            GolferScoreItems = golferListItems;
            // The list is assigned before the view is notified, so the view reads the new rows.
            RunOnUiThread(ViewManager.OnPlayerScoresUpdated);

            UpdateVisibilityOfModifyRound();
        }

        protected GolferScoreItem ToGolferScoreItem(CyleRa.Services.Graph.Abstractions.V1.Models.Customer.CustomerBase customerProfile, PlayerRoundDetail playerRound, int selectedHole)
        {
            // Defaults used when the hole has no score: placeholder text, no image and the enter
            // label.
            var scoreText = TextResource.ValuePlaceholder;
            var scoreImage = ScoreImage.None;
            var actionText = TextResource.EnterScore;
            var avatarUri = PhotoRespository.GetPhotoWebUrl(customerProfile.AvatarUri);

            var playerRoundHole = playerRound?.GetRoundHole(selectedHole);
            var grossToPar = playerRoundHole?.GetGrossToPar();
            var grossScore = playerRoundHole?.GetGrossScore();

            // Both values must exist. For example, a gross score of 5 with gross-to-par of +1
            // gives text "5", the edit label and the image ScoreImageUtil picks for +1.
            if (grossToPar != null && grossScore != null)
            {
                scoreText = $"{grossScore.Value}";
                actionText = TextResource.EditScore;
                scoreImage = ScoreImageUtil.GetScoreImage(grossToPar.Value);
            }

            var result = new GolferScoreItem
            {
                Data = customerProfile,
                UserPhotoUrl = avatarUri,
                ScoreText = scoreText,
                ScoreImage = scoreImage,
                ActionText = actionText,
                Enabled = false
            };

            // Only rounds explicitly not finalized get a click action; all others stay disabled.
            if (playerRound.IsFinalized == false)
            {
                result.Enabled = true;
                result.Clickable = true;
                // The lambda captures this round and the hole that was selected when the row was
                // built.
                result.Click = () => UpdateGolferScore(playerRound, selectedHole);
            }

            return result;
        }

        protected void UpdateGolferScore(PlayerRoundDetail playerRound, int holeNumber)
        {
            // The context is null when playerRound is null, and it is passed to the view
            // unchanged.
            var scoreChangeContext = playerRound?.CreateScoreChangeContext(holeNumber);

            RunOnUiThread(() =>
            {
                ViewManager.ShowScoreUpdateView(scoreChangeContext);
            });
        }
    }
}
