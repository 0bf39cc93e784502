/*
 * Shows the share page for the round being played. The page gives its description, join link, the
 * link's QR code and the public-joining toggle. Bind creates the view model with this screen as
 * both of its view managers, wires the privacy toggle and share button, and then initializes it.
 * The view model refreshes the page through UpdateUI and IsBusy.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.CoursePlay.ViewModels;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// Sharing the round being played (006's ShareRoundViewModel): its join link and the link's QR
    /// code, whether anyone with the link may join (the toggle), and the share sheet for the link.
    /// </summary>
    public class ShareRoundScreen : ResultsScreen, IShareRoundViewManager, IBaseViewManager
    {
        /// <summary>
        /// Key under which the main activity opens this screen.
        /// </summary>
        public const string Name = "share_round";
        private ShareRoundViewModel viewModel;

        protected override int LayoutId => Resource.Layout.screen_share_round;

        protected override void Bind()
        {
            // One object serves as both view managers, so both sets of callbacks land on this
            // screen.
            viewModel = new ShareRoundViewModel { ViewManager = this, BaseViewManager = this };
            // The toggle's task is discarded, so a tap returns at once and the page updates when
            // the view model calls back.
            Root.FindViewById(Resource.Id.res_share_privacy).Click += (s, e) => _ = viewModel.ToggleRoundPublicAsync();
            Root.FindViewById(Resource.Id.res_share_send).Click += (s, e) =>
            {
                // Shares the link as plain text through the system chooser; the link is read at
                // tap time.
                var send = new Intent().SetAction(Intent.ActionSend).SetType("text/plain").PutExtra(Intent.ExtraText, viewModel.ShareableLink);
                StartActivity(Intent.CreateChooser(send, GetString(Resource.String.res_share_link)));
            };
            // Initialized after the handlers are wired.
            viewModel.Initialize();
        }

        public void UpdateUI() => OnUi(() =>
        {
            SetText(Resource.Id.res_share_description, viewModel.RoundDescription);
            SetText(Resource.Id.res_share_link_text, viewModel.ShareableLink);
            // The QR image arrives as encoded bytes and is decoded here; null bytes clear the
            // image.
            Find<ImageView>(Resource.Id.res_share_qr).SetImageBitmap(viewModel.QRCodeImage == null ? null : BitmapFactory.DecodeByteArray(viewModel.QRCodeImage, 0, viewModel.QRCodeImage.Length));
            SetText(Resource.Id.res_share_privacy, viewModel.PrivacyToggleText);
            SetText(Resource.Id.res_share_private_header, viewModel.PrivateRoundHeaderText);
            SetText(Resource.Id.res_share_private_description, viewModel.PrivateRoundDescriptionText);
            // The private-round header and description show only while the round is not publicly
            // joinable.
            Show(Resource.Id.res_share_private_header, !viewModel.RoundIsPubliclyJoinable);
            Show(Resource.Id.res_share_private_description, !viewModel.RoundIsPubliclyJoinable);
        });

        public void IsBusy(bool isBusy) => OnUi(() => Show(Resource.Id.res_share_busy, isBusy));
    }
}
