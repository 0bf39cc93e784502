/*
 * Loads the linked golfer's Handicap Index revision history once per created view and lists one
 * row per revision. The load runs on a thread-pool task, so OnCreateView returns the empty layout
 * at once. The rows are added on the UI thread when the answer arrives.
 */
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Util;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// The handicap home's Revision History (no view model): the revisions of the linked golfer's
    /// Handicap Index the provider answers, each with its date and index.
    /// </summary>
    public class HandicapRevisionsScreen : Fragment
    {
        public const string Name = "handicap_revisions";

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.screen_handicap_revisions, container, false);
            // The task is not awaited or cancelled; if the fragment has detached when it finishes,
            // Activity is null and no rows are added.
            Task.Run(async () =>
            {
                var history = await LinkedHandicapUtil.GetHandicapRevisionHistory();
                Activity?.RunOnUiThread(() =>
                {
                    var list = view.FindViewById<LinearLayout>(Resource.Id.acct_revisions);
                    // A null history, or a null or empty revision list, gets a single placeholder
                    // row and no others.
                    if (history?.HandicapRevisions == null || history.HandicapRevisions.Count == 0)
                    {
                        list.AddView(new TextView(view.Context) { Id = Resource.Id.acct_revision, Text = TextResource.CardStartRoundTitle });
                        return;
                    }

                    foreach (var revision in history.HandicapRevisions)
                    {
                        // Short date in the current culture followed by the index to one decimal,
                        // so an index of 8 shows as "8.0".
                        list.AddView(new TextView(view.Context) { Id = Resource.Id.acct_revision, Text = $"{revision.RevisionDate:d} {revision.HandicapIndex:0.0}" });
                    }
                });
            });
            return view;
        }
    }
}
