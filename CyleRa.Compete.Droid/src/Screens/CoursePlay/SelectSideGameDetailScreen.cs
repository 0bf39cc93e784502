using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Util;
using Fragment = AndroidX.Fragment.App.Fragment;
using ViewGroup = Android.Views.ViewGroup;

namespace CyleRa.Compete.Droid.Screens.CoursePlay
{
    /// <summary>
    /// A side game's sheet (006's SelectSideGameDetailViewModel, the game the side games screen put in
    /// the data container): its name, description and stages, its variants (the picked one marked),
    /// and add, which picks the variant for the round and closes the sheet.
    /// </summary>
    public class SelectSideGameDetailScreen : Fragment, ISelectSideGameDetailViewManager
    {
        private SelectSideGameDetailViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_select_side_game_detail, container, false);
            viewModel = new SelectSideGameDetailViewModel(this, Locator.Get<IDataContainer>());
            var add = view.FindViewById<Button>(Resource.Id.play_detail_add);
            add.Text = TextResource.SideGamePrimaryAction;
            add.Click += (s, e) => viewModel.AddSideGame();
            viewModel.Initialize();
            return view;
        }

        public void UpdateUi()
        {
            view.FindViewById<TextView>(Resource.Id.play_detail_name).Text = viewModel.NameText;
            view.FindViewById<TextView>(Resource.Id.play_detail_description).Text = viewModel.DescriptionText;
            view.FindViewById<TextView>(Resource.Id.play_detail_details).Text = viewModel.DetailsText;
            view.FindViewById(Resource.Id.play_detail_add).Enabled = viewModel.AddSideGameEnabled;
            ShowVariants(view, viewModel.VariantSelectionItems);
        }

        public void CloseView() => CoursePlayLandingScreen.Close();

        /// <summary>
        /// A row per variant, the picked one marked; a tap picks it.
        /// </summary>
        internal static void ShowVariants(View view, IEnumerable<SelectSideGameVariantItem> variants)
        {
            var rows = view.FindViewById<LinearLayout>(Resource.Id.play_detail_variants);
            rows.RemoveAllViews();
            foreach (var variant in variants ?? new SelectSideGameVariantItem[0])
            {
                var row = new TextView(view.Context) { Id = Resource.Id.play_detail_variant, Text = variant.Decoration == ViewItem.DecorationStyle.Checked ? variant.Name + " \u2713" : variant.Name };
                row.Click += (s, e) => variant.TriggerOnClick();
                rows.AddView(row);
            }
        }
    }
}
