using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Settings.ViewModels;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Services.Feature;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Developer
{
    /// <summary>
    /// The developer tools (006's DeveloperModeViewModel), reached from the more menu by golfers on the
    /// developer list: a row per tool (dev_&lt;item&gt;) with its name, whose tap opens the tool's feature.
    /// </summary>
    public class DeveloperModeScreen : Fragment, IDeveloperModeViewManager
    {
        private DeveloperModeViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_developer_mode, container, false);
            viewModel = new DeveloperModeViewModel(this, Locator.Get<IFeatureService>());
            viewModel.Initialize();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void SetFeatureItems(List<FeatureItem> features)
        {
            var list = view.FindViewById<LinearLayout>(Resource.Id.dev_items);
            list.RemoveAllViews();
            foreach (var item in features)
            {
                var name = item.ToString().ToLowerInvariant();
                // The tool's name: the title its screen shows.
                var row = new TextView(view.Context) { Text = view.Resources.GetString(view.Resources.GetIdentifier("screen_feature_" + name, "string", view.Context.PackageName)) };
                var id = view.Resources.GetIdentifier("dev_" + name, "id", view.Context.PackageName);
                if (id != 0)
                {
                    row.Id = id;
                }

                row.Click += (s, e) => viewModel.ActivateFeatureItem(item);
                list.AddView(row);
            }
        }
    }
}
