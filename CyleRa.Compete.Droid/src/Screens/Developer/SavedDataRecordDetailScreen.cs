/*
 * Shows one DataRecord passed in through the constructor, and lets the user upload or delete it
 * through a SavedDataRecordDetailViewModel. OnCreateView fills the texts once from a
 * DataRecordItemViewModel over the same record and sets the initial upload status from
 * record.Uploaded. After that, only the status line changes, through the upload callbacks, and the
 * delete callback pops the screen off the back stack. The view model is disposed together with the
 * view.
 */
using System;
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
    /// One saved recording (006's SavedDataRecordDetailViewModel): its name, time, template, position and
    /// samples, whether it was uploaded; upload sends it to the ingest the head's settings name, delete
    /// removes it and goes back to the list.
    /// </summary>
    public class SavedDataRecordDetailScreen : Fragment, ISavedDataRecordDetailViewManager
    {
        private readonly DataRecord record;
        private SavedDataRecordDetailViewModel viewModel;
        private View view;

        public SavedDataRecordDetailScreen(DataRecord record)
        {
            this.record = record;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_saved_data_record_detail, container, false);
            viewModel = new SavedDataRecordDetailViewModel(this, record, Locator.Get<IDataRecordsService>(), Locator.Get<IDataRecordUploader>());
            var item = new DataRecordItemViewModel(record);
            view.FindViewById<TextView>(Resource.Id.dev_record_name).Text = item.TitleText;
            // Four lines joined by newlines: the details, the swing template, the device position,
            // and then the number of entries in record.Data followed by the word samples.
            view.FindViewById<TextView>(Resource.Id.dev_record_details).Text = $"{item.DetailsText}\n{item.SwingTemplateText}\n{item.DevicePositionText}\n{record.Data.Count} samples";
            ShowStatus(record.Uploaded ? "Uploaded" : "Not uploaded");
            view.FindViewById(Resource.Id.dev_record_upload).Click += (s, e) => viewModel.UploadDataRecord();
            view.FindViewById(Resource.Id.dev_record_delete).Click += (s, e) => viewModel.DeleteDataRecord();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel.Dispose();
            base.OnDestroyView();
        }

        public void OnDataRecordUploadSuccess()
        {
            ShowStatus("Uploaded");
        }

        public void OnDataRecordUploadFailure(Exception error)
        {
            // A failure replaces the status with the exception's message, and a later success
            // overwrites it with Uploaded.
            ShowStatus("Upload failed: " + error.Message);
        }

        public void OnDataRecordDeleted()
        {
            // ParentFragmentManager is null once the fragment is detached, and in that case
            // nothing is popped.
            this.OnUi(() => ParentFragmentManager?.PopBackStack());
        }

        /// <summary>
        /// Every status change, including the first one from OnCreateView, goes through OnUi.
        /// </summary>
        private void ShowStatus(string status) => this.OnUi(() => view.FindViewById<TextView>(Resource.Id.dev_record_status).Text = status);
    }
}
