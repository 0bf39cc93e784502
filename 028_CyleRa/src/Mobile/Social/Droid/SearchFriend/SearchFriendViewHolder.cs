/*
 * View holders for the friend-search list: a suggestion panel header, an invite row, a load-more
 * row and a profile summary row. Each one hands Resource.Id.selectable and its item view to
 * BaseClickableViewHolder. The profile row binds a SearchItem, shows exactly one action tag for
 * its type, and forwards taps and friend requests to that item. It shows the person's initials in
 * a circle until an avatar image loads.
 */
using System;

using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;

using FFImageLoading;
using FFImageLoading.Transformations;

using CyleRa.Social.ViewModels.SearchFriend;
using CyleRa.Social.ViewModels.Utils;
using Cylera.AmazingViews.Droid;
using FFImageLoading.Work;

namespace CyleRa.Mobile.Social.Droid.SearchFriend
{
    public class FriendsSuggestionPanelViewHolder : BaseClickableViewHolder
    {
        /// <summary>
        /// These look up the view again on every access; nothing is cached.
        /// </summary>
        private TextView Title => ItemView.FindViewById<TextView>(Resource.Id.textView);
        private TextView SubTitle => ItemView.FindViewById<TextView>(Resource.Id.textView2);
        private TextView SuggestionHeader => ItemView.FindViewById<TextView>(Resource.Id.textView3);

        public FriendsSuggestionPanelViewHolder(View itemView) : base(Resource.Id.selectable, itemView)
        {
        }

        public virtual void SetUi(bool suggestionListIsEmpty)
        {
            Title.Text = CommonText.FriendSearchPanelTitle;

            // Bolds and colors the first case-sensitive occurrences of the literal words "name"
            // and "email" in the subtitle.
            var value = new SpannableStringBuilder(CommonText.FriendSearchPanelSubTitle);

            // Each range needs its own span object, because setting one span instance again on the
            // same Spannable moves it instead of adding a second copy.
            var bss = new StyleSpan(TypefaceStyle.Bold); // Span to make text bold
            var bss2 = new StyleSpan(TypefaceStyle.Bold); // Span to make text bold

            var color = new Android.Graphics.Color(ItemView.Context.GetColor(Resource.Color.grey_800));

            var colorSpan = new ForegroundColorSpan(color);
            var colorSpan2 = new ForegroundColorSpan(color);

            var name = "name";
            var email = "email";
            var nameStart = CommonText.FriendSearchPanelSubTitle.IndexOf(name, StringComparison.Ordinal);
            var addressStart = CommonText.FriendSearchPanelSubTitle.IndexOf(email, StringComparison.Ordinal);
            value.SetSpan(bss, nameStart, nameStart + name.Length,
                SpanTypes.InclusiveInclusive);
            value.SetSpan(bss2, addressStart, addressStart + email.Length,
                SpanTypes.InclusiveInclusive);
            value.SetSpan(colorSpan, nameStart, nameStart + name.Length,
                SpanTypes.InclusiveInclusive);
            value.SetSpan(colorSpan2, addressStart, addressStart + email.Length,
                SpanTypes.InclusiveInclusive);

            SubTitle.TextFormatted = value;

            // Invisible rather than Gone, so the header keeps its space even when the suggestion
            // list is empty.
            SuggestionHeader.Visibility = suggestionListIsEmpty ? ViewStates.Invisible : ViewStates.Visible;
        }
    }

    public class SearchGnInviteViewHolder : BaseClickableViewHolder
    {
        public TextView InviteThemTextView { get; private set; }
        public TextView TitleTextView { get; private set; }

        public SearchGnInviteViewHolder(View itemView) : base(Resource.Id.selectable, itemView)
        {
            InviteThemTextView = itemView.FindViewById<TextView>(Resource.Id.textView5);
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.textView);
        }
    }

    public class SearchGnLoadMoreViewHolder : BaseClickableViewHolder
    {
        public SearchGnLoadMoreViewHolder(View itemView) : base(Resource.Id.selectable, itemView)
        {
        }
    }

    public class SearchGnProfileSummaryViewHolder : BaseClickableViewHolder
    {
        protected TextView name;
        protected TextView location;
        protected View tagPending;
        protected View tagRequest;
        protected View tagArrow;
        protected ImageView imageView;
        protected TextCircleView textCircleView;

        public SearchItem Item { get; set; }

        public SearchGnProfileSummaryViewHolder(View itemView) : base(Resource.Id.selectable, itemView)
        {
            name = itemView.FindViewById<TextView>(Resource.Id.nameProfile);
            imageView = itemView.FindViewById<ImageView>(Resource.Id.userImage);
            location = itemView.FindViewById<TextView>(Resource.Id.locationProfile);
            tagPending = itemView.FindViewById(Resource.Id.pendingTag);
            tagRequest = itemView.FindViewById(Resource.Id.requestTag);
            tagArrow = itemView.FindViewById(Resource.Id.arrowTag);

            textCircleView = itemView.FindViewById<TextCircleView>(Resource.Id.textCircleView);
            // The tag switches to pending right away; it does not wait for any outcome of
            // SendFriendRequest.
            tagRequest.Click += OnSendRequestClicked;

            // The tap acts on whichever item SetUi bound last, so SetUi must run before the first
            // click.
            Click += (a, b) => Item.SelectItem();
        }

        public virtual void OnSendRequestClicked(object sender, EventArgs e)
        {
            Item.SendFriendRequest();
            tagPending.Visibility = ViewStates.Visible;
            tagRequest.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Hides all three tags and then shows exactly one: request for FriendRequest, pending for
        /// InvitePending, and the arrow for every other type.
        /// </summary>
        public virtual void SetUi(SearchItem item)
        {
            Item = item;
            name.Text = Item.FullName;
            location.Text = Item.Location;
            tagRequest.Visibility = tagPending.Visibility = tagArrow.Visibility = ViewStates.Gone;

            if (Item.Type == SearchItemActionType.FriendRequest)
            {
                tagRequest.Visibility = ViewStates.Visible;
            }
            else if (Item.Type == SearchItemActionType.InvitePending)
            {
                tagPending.Visibility = ViewStates.Visible;
            }
            else
            {
                tagArrow.Visibility = ViewStates.Visible;
            }

            textCircleView.Visibility = ViewStates.Visible;
            // The initials stay visible as a placeholder unless an image load succeeds.
            textCircleView.SetValue(item.FullNameInitials);

            // Clears the previous bitmap so an earlier item's picture does not remain while the
            // new one loads or when there is no URL.
            imageView.SetImageBitmap(null);

            if (!string.IsNullOrWhiteSpace(Item.UserImageUrl))
            {
                // Loads the avatar cropped to a circle. On success the initials are hidden and on
                // error they are shown again, with both changes posted to the item view so they
                // run on the UI thread.
                ImageService.Instance.LoadUrl(Item.UserImageUrl)
                    .Success(() =>
                    {
                        ItemView.Post(() => { textCircleView.Visibility = ViewStates.Gone; });
                    }).Error(e =>
                    {
                        ItemView.Post(() => { textCircleView.Visibility = ViewStates.Visible; });
                    })
                    .Transform(new CircleTransformation())
                    .Into(imageView);
            }
        }
    }
}
