using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Developer
{
    /// <summary>
    /// A developer tool that lists what this run did, oldest first, a row per line (dev_log_line): the analytics
    /// logs (what the head's AnalyticsService reported) and the network log (the API calls).
    /// </summary>
    public class DeveloperLogScreen : Fragment
    {
        private readonly IEnumerable<string> lines;

        public DeveloperLogScreen(IEnumerable<string> lines)
        {
            this.lines = lines;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.screen_developer_log, container, false);
            var list = view.FindViewById<LinearLayout>(Resource.Id.dev_log_lines);
            foreach (var line in lines)
            {
                list.AddView(new TextView(view.Context) { Id = Resource.Id.dev_log_line, Text = line });
            }

            return view;
        }
    }
}
