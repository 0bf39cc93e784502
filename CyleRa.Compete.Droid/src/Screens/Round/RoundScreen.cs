using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Navigation.Models;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// What the round's screens share: their inflated view, view updates run on the UI thread (view
    /// models call from background tasks), and the way back to the screen below.
    /// </summary>
    public abstract class RoundScreen : Fragment
    {
        /// <summary>
        /// The screen's view while it is shown (null once it left the screen).
        /// </summary>
        protected View Root { get; private set; }

        protected abstract int LayoutId { get; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Root = inflater.Inflate(LayoutId, container, false);
            OnViewMade();
            return Root;
        }

        /// <summary>
        /// Binds the views and makes the view models.
        /// </summary>
        protected abstract void OnViewMade();

        public override void OnDestroyView()
        {
            OnViewGone();
            Root = null;
            base.OnDestroyView();
        }

        /// <summary>
        /// Disposes the view models.
        /// </summary>
        protected abstract void OnViewGone();

        /// <summary>
        /// Runs the view update on the UI thread while the screen is shown.
        /// </summary>
        protected void OnUi(Action update)
        {
            var activity = Activity;
            if (activity == null)
            {
                return;
            }

            activity.RunOnUiThread(() =>
            {
                if (Root != null)
                {
                    update();
                }
            });
        }

        /// <summary>
        /// Whether the view model said it is loading (its busy indicator is on).
        /// </summary>
        protected bool Busy { get; private set; }

        /// <summary>
        /// Shows the busy indicator of that id as the view model says.
        /// </summary>
        protected void ShowBusy(int id, bool busy)
        {
            Busy = busy;
            OnUi(() => Show(id, busy));
        }

        /// <summary>
        /// Disposes a view model that left the screen: a loading one once it has loaded, since its
        /// load still reports to this screen.
        /// </summary>
        protected void Release(BaseViewModel viewModel)
        {
            if (viewModel == null)
            {
                return;
            }

            if (!Busy)
            {
                viewModel.Dispose();
                return;
            }

            EventHandler loaded = null;
            loaded = (s, e) =>
            {
                viewModel.LoadingComplete -= loaded;
                viewModel.Dispose();
            };
            viewModel.LoadingComplete += loaded;
        }

        protected T Find<T>(int id) where T : View => Root.FindViewById<T>(id);

        protected void Tap(int id, Action tap) => Root.FindViewById(id).Click += (s, e) => tap();

        protected void SetText(int id, string text) => Find<TextView>(id).Text = text;

        protected void Show(int id, bool shown) => Root.FindViewById(id).Visibility = shown ? ViewStates.Visible : ViewStates.Gone;

        /// <summary>
        /// Empties the list and adds a plain text row per item (all rows share one id).
        /// </summary>
        protected LinearLayout List(int id)
        {
            var list = Find<LinearLayout>(id);
            list.RemoveAllViews();
            return list;
        }

        protected TextView Row(LinearLayout list, int id, string text, Action tap = null)
        {
            var row = new TextView(list.Context) { Id = id, Text = text };
            if (tap != null)
            {
                row.Click += (s, e) => tap();
            }

            list.AddView(row);
            return row;
        }

        /// <summary>
        /// Back to the screen below this one.
        /// </summary>
        protected void GoBack() => OnUi(() => ParentFragmentManager?.PopBackStackImmediate());

        protected static void Open(string screen, object argument) => MainActivity.Current?.OpenScreen(screen, argument);

        /// <summary>
        /// The Play tab with nothing over it (the round's screens close).
        /// </summary>
        protected void ShowPlay() => OnUi(() =>
        {
            var launcher = MainActivity.Current;
            launcher?.OnNavigateToHomeRequested(false);
            launcher?.ActivateMainFeature(FeatureItem.Play, launcher.FeatureItems.IndexOf(FeatureItem.Play));
        });
    }
}
