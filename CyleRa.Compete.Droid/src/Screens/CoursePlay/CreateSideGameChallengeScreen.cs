/*
 * Shows the challenge sheet and relays taps to its view model. The screen inflates its layout,
 * builds the view model with itself as the view manager and the data container, and wires the
 * less, more and save buttons before calling Initialize. From then on the view model calls back
 * through UpdateUi, UpdatePrimaryAction and UpdateAmountValue to redraw parts of the sheet, and
 * through CloseView to close it.
 */
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Util;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.CoursePlay
{
    /// <summary>
    /// A new challenge's sheet (006's CreateSideGameChallengeViewModel, the game the challenges screen
    /// put in the data container): the game and, under it, its variant (the challenge's title and subtitle),
    /// its stages and golfers, the amount per stage (less, more) and the total, and save, which adds the
    /// challenge and closes the sheet.
    /// </summary>
    public class CreateSideGameChallengeScreen : Fragment, ICreateSideGameChallengeViewManager
    {
        private CreateSideGameChallengeViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Every callback below reads this field, so it is set before the view model exists and
            // before Initialize runs.
            view = inflater.Inflate(Resource.Layout.screen_create_side_game_challenge, container, false);
            viewModel = new CreateSideGameChallengeViewModel(this, Locator.Get<IDataContainer>());
            // Less and more send steps of -1 and +1; any limit on the amount is the view model's
            // to keep.
            view.FindViewById(Resource.Id.play_create_less).Click += (s, e) => viewModel.AddAmount(-1);
            view.FindViewById(Resource.Id.play_create_more).Click += (s, e) => viewModel.AddAmount(1);
            var save = view.FindViewById<Button>(Resource.Id.play_create_save);
            save.Text = TextResource.CreateChallengePrimaryActionText;
            save.Click += (s, e) => viewModel.SaveChallenge();
            viewModel.Initialize();
            return view;
        }

        public void UpdateUi()
        {
            view.FindViewById<TextView>(Resource.Id.play_create_type).Text = viewModel.ChallengeTypeText;
            view.FindViewById<TextView>(Resource.Id.play_create_game).Text = viewModel.GameNameText;
            view.FindViewById<TextView>(Resource.Id.play_create_variant).Text = viewModel.GameVariantNameText;
            view.FindViewById<TextView>(Resource.Id.play_create_stages).Text = viewModel.StagesCountText;
            // The golfer names become one comma-separated line, for example "Ann, Bo" for two
            // golfers; a null list shows empty text.
            view.FindViewById<TextView>(Resource.Id.play_create_golfers).Text = string.Join(", ", viewModel.GolferItems?.Select(g => g.NameText) ?? Enumerable.Empty<string>());
        }

        public void UpdatePrimaryAction() => view.FindViewById(Resource.Id.play_create_save).Enabled = viewModel.PrimaryActionEnabled;

        public void UpdateAmountValue()
        {
            view.FindViewById<TextView>(Resource.Id.play_create_amount).Text = viewModel.ChallengeAmountText;
            // The total is labelled with the localised total text, for example "Total: 20".
            view.FindViewById<TextView>(Resource.Id.play_create_total).Text = $"{TextResource.TotalText}: {viewModel.TotalAmountText}";
        }

        public void CloseView() => CoursePlayLandingScreen.Close();
    }
}
