/*
 * Binds an invitation-to-play notification into a RecyclerView row. The constructor wires Accept,
 * Reject, the inviter's profile and two course-details taps once. SetUi fills the bolded title,
 * facility, time, location, golfers, rating and both images for the current item. The handlers
 * read the item field at click time, so they act on the item last bound. The inviter avatar falls
 * back to an initials circle, while the facility image stays empty when no URL is given.
 */
using Android.Widget;
using Android.Views;
using Cylera.AmazingViews.Droid;
using Android.Content.Res;
using Android.Graphics;
using FFImageLoading.Transformations;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Views;
using CyleRa.Social.ViewModels;
using Java.Lang;
using Android.Text.Style;
using Android.Text;
using CyleRa.Social.ViewModels.Notifications;
using Resource = _Microsoft.Android.Resource.Designer.Resource;

namespace CyleRa.Social.Droid.Notifications.Adapters
{
    public class InvitePlayNotificationViewHolder : NotificationViewHolder <InvitePlayNotificationItem>
    {
        protected TextView Title => ItemView.FindViewById<TextView>(Resource.Id.invitationLabel);
        protected TextView Subtitle => ItemView.FindViewById<TextView>(Resource.Id.facilityName);
        protected TextView Time => ItemView.FindViewById<TextView>(Resource.Id.inviteTime);
        protected RatingBar RatingBar => ItemView.FindViewById<RatingBar>(Resource.Id.ratingBar);
        protected TextView Location => ItemView.FindViewById<TextView>(Resource.Id.inviteAddress);
        protected TextView Golfers => ItemView.FindViewById<TextView>(Resource.Id.inviteGolfers);
        protected Button AcceptBtn => ItemView.FindViewById<Button>(Resource.Id.acceptBtn);
        protected Button RejectBtn => ItemView.FindViewById<Button>(Resource.Id.declineBtn);
        protected ImageView Image => ItemView.FindViewById<ImageView>(Resource.Id.userImage);
        protected ImageView FacilityImage => ItemView.FindViewById<ImageView>(Resource.Id.facilityImage);

        protected View InviterLayout => ItemView.FindViewById<View>(Resource.Id.inviterLayout);
        protected TextCircleView InitialsCircleView => ItemView.FindViewById<TextCircleView>(Resource.Id.textCircleView);

        /// <summary>
        /// The facility name and the facility image both open course details, so the same action
        /// has two tap targets.
        /// </summary>
        public InvitePlayNotificationViewHolder(View itemView) : base(itemView)
        {
            AcceptBtn.Click += (a, b) =>
            {
                item.Accept();
            };

            RejectBtn.Click += (a, b) =>
            {
                item.Reject();
            };

            InviterLayout.Click += (a, b) =>
            {
                item.ShowProfile();
            };

            Subtitle.Click += (a, b) =>
            {
                item.ShowCourseDetails();
            };

            FacilityImage.Click += (a, b) =>
            {
                item.ShowCourseDetails();
            };
        }

        public override void SetUi(InvitePlayNotificationItem item)
        {
            base.SetUi(item);

            // Bolds the first InviterName.Length characters, so Title must begin with the
            // inviter's name and be at least that long, or SetSpan throws. For example, with Title
            // "Sam invited you" and InviterName "Sam", characters 0 to 3 are bold.
            // InclusiveInclusive also makes text inserted at either edge of the span bold.
            var spans = new SpannableStringBuilder(item.Title);
            var boldSpan = new StyleSpan(TypefaceStyle.Bold);
            spans.SetSpan(boldSpan, 0, item.InviterName.Length, SpanTypes.InclusiveInclusive);
            Title.TextFormatted = spans;

            Subtitle.Text = item.FacilityName;
            Time.Text = item.FormattedDate;
            Location.Text = item.FormattedLocation;
            Golfers.Text = item.FormattedGolfers;
            RatingBar.Rating = item.Ratings;

            // The accept label comes from the item, so the button text can differ from one
            // invitation to the next.
            this.AcceptBtn.Text = item.AcceptActionTitle;

            InitialsCircleView.Visibility = ViewStates.Visible;
            InitialsCircleView.SetValue(item.FullNameInitials);

            // Cleared before loading so that a recycled row never keeps the previous inviter's
            // picture.
            Image.SetImageBitmap(null);

            if (!string.IsNullOrWhiteSpace(item.UserImageUrl))
            {
                FFImageLoading.ImageService.Instance.LoadUrl(item.UserImageUrl)
                    .Success(() =>
                    {
                        // Post runs the change on the view's UI thread, and the initials are
                        // hidden only after the avatar has actually loaded.
                        ItemView.Post(() =>
                        {
                            InitialsCircleView.Visibility = ViewStates.Gone;
                        });
                    })
                    .Error(e =>
                    {
                        ItemView.Post(() =>
                        {
                            InitialsCircleView.Visibility = ViewStates.Visible;
                        });
                    })
                    .Transform(new CircleTransformation())
                    .Into(Image);
            }

            // Unlike the avatar, the facility picture gets no crop and no fallback. It is cleared
            // first and left blank when the URL is empty.
            FacilityImage.SetImageBitmap(null);

            if (!string.IsNullOrWhiteSpace(item?.FacilityImageUrl))
            {
                FFImageLoading.ImageService.Instance.LoadUrl(item.FacilityImageUrl)
                    .Into(FacilityImage);
            }
        }
    }
}
