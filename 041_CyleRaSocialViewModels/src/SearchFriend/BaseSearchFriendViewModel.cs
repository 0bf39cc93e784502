/*
 * Shares an app invitation through the platform share sheet: SendInvite moves to the UI thread and
 * hands ShareText, with AppStoreUri as the link, to Share.RequestAsync.
 */
namespace CyleRa.Social.ViewModels.SearchFriend
{
    using Microsoft.Maui.ApplicationModel.DataTransfer;
    using CyleRa.Social.ViewModels.Utils;

    public class BaseSearchFriendViewModel
    {
        public string AppStoreUri { get; set; }

        /// <summary>
        /// Read from CommonText once per instance, so a later change to BrandName does not reach an
        /// existing view model.
        /// </summary>
        public string ShareText { get; set; } = CommonText.AppInviteShareText;
        public string InviteDescriptionText = CommonText.AppInviteDescriptionText;

        public BaseSearchFriendViewModel() { }

        public virtual void SendInvite()
        {
            ThreadingUtil.RunOnUiThread(async () =>
            {
                await Share.RequestAsync(new ShareTextRequest
                {
                    Text = ShareText,
                    Uri = AppStoreUri
                });
            });
        }
    }
}
