/*
 * Lists the saved data recordings through a SavedDataRecordsViewModel and opens the detail screen
 * for a tapped one. The view model is created in OnCreateView and asked to refresh in OnResume. It
 * then calls OnDataRecordsLoaded, which rebuilds the title and rows from its TitleText,
 * DataRecordsCount and DataRecords. A row tap goes back through the view model, whose
 * OnDataRecordSelected callback opens the detail screen with the record.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.DataRecording.Interfaces;
using CyleRa.Compete.DataRecording.Models;
using CyleRa.Compete.DataRecording.ViewModels;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Developer
{
    /// <summary>
    /// The saved recordings (006's SavedDataRecordsViewModel), from the data recording screen: the count and
    /// a row per recording, whose tap opens it. The list loads again whenever the screen shows.
    /// </summary>
    public class SavedDataRecordsScreen : Fragment, ISavedDataRecordsViewManager
    {
        /// <summary>
        /// Screen name passed to OpenScreen. Inside this class the identifier means this string,
        /// not the detail screen class of the same name.
        /// </summary>
        public const string SavedDataRecordDetailScreen = "saved_data_record_detail";

        private SavedDataRecordsViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_saved_data_records, container, false);
            viewModel = new SavedDataRecordsViewModel(this, Locator.Get<IDataRecordsService>());
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            viewModel.RefreshDataRecords();
        }

        public override void OnDestroyView()
        {
            viewModel.Dispose();
            base.OnDestroyView();
        }

        public void OnDataRecordsLoaded() => this.OnUi(() =>
        {
            view.FindViewById<TextView>(Resource.Id.dev_records_title).Text = viewModel.TitleText;
            var list = view.FindViewById<LinearLayout>(Resource.Id.dev_records_items);
            list.RemoveAllViews();
            for (var i = 0; i < viewModel.DataRecordsCount; i++)
            {
                // Per-iteration copy: the for variable is shared across iterations, so without it
                // every handler would read its final value, for example 3 for three records.
                var index = i;
                var item = new DataRecordItemViewModel(viewModel.DataRecords[i]);
                var row = new TextView(view.Context) { Id = Resource.Id.dev_record_row, Text = item.TitleText + " " + item.DetailsText };
                row.Click += (s, e) => viewModel.SelectDataRecord(index);
                list.AddView(row);
            }
        });

        /// <summary>
        /// The index is not used; the whole list is rebuilt from the view model.
        /// </summary>
        public void OnDataRecordDeleted(int deletionIndex)
        {
            OnDataRecordsLoaded();
        }

        public void OnDataRecordSelected(DataRecord dataRecord)
        {
            MainActivity.Current?.OpenScreen(SavedDataRecordDetailScreen, dataRecord);
        }
    }
}
