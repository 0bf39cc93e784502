using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Features.CoursePlay.ViewModels.RoundSetup.NewRoundFlow;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.CoursePlay
{
    /// <summary>
    /// A side game's sheet with a stake (006's SideGameDetailChallengeViewModel), opened instead of the
    /// plain sheet where the wagering regions allow money games: the game and its variants, the stake
    /// per stage (typed) and the total, and add, which picks the game with its stake and closes the
    /// sheet. Opened with true to edit the game picked before.
    /// </summary>
    public class SideGameDetailChallengeScreen : Fragment, ISideGameDetailChallengeViewManager
    {
        private readonly bool editing;
        private SideGameDetailChallengeViewModel viewModel;
        private View view;

        public SideGameDetailChallengeScreen(bool editing)
        {
            this.editing = editing;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_side_game_detail_challenge, container, false);
            viewModel = new SideGameDetailChallengeViewModel(this, Locator.Get<IDataContainer>()) { EditMode = editing };
            var amount = view.FindViewById<EditText>(Resource.Id.play_wager_amount);
            amount.TextChanged += (s, e) => viewModel.UpdateChallengeAmount(int.TryParse(amount.Text, out var value) && value > 0 ? value : 0);
            view.FindViewById(Resource.Id.play_detail_add).Click += (s, e) => viewModel.AddSideGameAndChallenge();
            viewModel.Initialize();
            amount.Text = viewModel.ChallengeAmountValue > 0 ? viewModel.ChallengeAmountValue.ToString() : string.Empty;
            UpdateTotalAmountView();
            return view;
        }

        public void UpdateSideGameUi()
        {
            view.FindViewById<TextView>(Resource.Id.play_detail_name).Text = viewModel.NameText;
            view.FindViewById<TextView>(Resource.Id.play_detail_description).Text = viewModel.DescriptionText;
            view.FindViewById<TextView>(Resource.Id.play_detail_details).Text = viewModel.DetailsText;
            view.FindViewById(Resource.Id.play_detail_add).Enabled = viewModel.AddSideGameEnabled;
            SelectSideGameDetailScreen.ShowVariants(view, viewModel.VariantSelectionItems);
            UpdateTotalAmountView();
        }

        public void UpdateTotalAmountView()
        {
            view.FindViewById<TextView>(Resource.Id.play_wager_total).Text = $"{viewModel.TotalAmountDescriptionText} = {viewModel.TotalChallengeAmountValue}";
            view.FindViewById<Button>(Resource.Id.play_detail_add).Text = viewModel.PrimaryActionText;
        }

        public void CloseView() => CoursePlayLandingScreen.Close();
    }
}
