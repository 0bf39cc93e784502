/*
 * Inflated view for a public profile. After inflation, SetupView finds each label, container row
 * and the play-style control by resource id and exposes them as properties; the view holds no
 * profile data itself. The three stat labels forward taps to replaceable Action properties, which
 * ViewBindingHelper's Bind sets together with each label's Clickable flag. The container views let
 * Bind hide a whole row, label and all. The footer is drawn grey and the username label is hidden
 * whatever they contain.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Widget;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Controls;
using System;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Views
{
    public class PublicUserProfileView : LinearLayout
    {
        public TextView NameLabel { get; protected set; }
        /// <summary>
        /// Typed as a plain View, since Bind only changes its visibility.
        /// </summary>
        public Android.Views.View BadgeImageView { get; protected set; }
        public TextView LocationLabel { get; protected set; }
        public TextView UsernameLabel { get; protected set; }
        public TextView AboutMeLabel { get; protected set; }
        public TextView FriendCountLabel { get; protected set; }
        /// <summary>
        /// Read when the label is tapped, so Bind can swap it without touching the label's
        /// listener.
        /// </summary>
        public Action OnFriendCountTapped { get; set; }
        public TextView AverageScoreLabel { get; protected set; }
        public Action OnAverageScoreTapped { get; set; }
        public TextView RoundPlayCountLabel { get; protected set; }
        public Action OnRoundPlayCountTapped { get; set; }
        public TextView SkillLevelLabel { get; protected set; }
        public Android.Views.View SkillLevelContainerView { get; protected set; }
        public TextView GolfFrequencyLabel { get; protected set; }
        public Android.Views.View GolfFrequencyContainerView { get; protected set; }
        public TextView BestRoundScoredLabel { get; protected set; }
        public Android.Views.View BestRoundScoredContainerView { get; protected set; }
        public PlayStyleOptionsView PlayStyleOptionsView { get; protected set; }
        public Android.Views.View PlayStyleContainerView { get; protected set; }
        public TextView FooterLabel { get; protected set; }
        public Android.Views.View FooterContainerView { get; protected set; }

        public PublicUserProfileView(Context context)
            : base(context)
        {
        }

        public PublicUserProfileView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public PublicUserProfileView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// Sealed so subclasses extend SetupView instead; every property is null until inflation
        /// finishes.
        /// </summary>
        protected override sealed void OnFinishInflate()
        {
            base.OnFinishInflate();

            SetupView();
        }

        /// <summary>
        /// The three stat labels, PlayStyleOptionsView, FooterLabel and UsernameLabel are used
        /// right here, so the layout must contain their ids.
        /// </summary>
        protected virtual void SetupView()
        {
            NameLabel = FindViewById<TextView>(Resource.Id.nameLabel);
            BadgeImageView = FindViewById(Resource.Id.badgeView);
            LocationLabel = FindViewById<TextView>(Resource.Id.locationLabel);
            UsernameLabel = FindViewById<TextView>(Resource.Id.usernameLabel);
            AboutMeLabel = FindViewById<TextView>(Resource.Id.aboutMeLabel);
            SkillLevelLabel = FindViewById<TextView>(Resource.Id.skillLevelLabel);
            GolfFrequencyLabel = FindViewById<TextView>(Resource.Id.golfFrequencyLabel);
            BestRoundScoredLabel = FindViewById<TextView>(Resource.Id.bestRoundScoredLabel);
            PlayStyleOptionsView = FindViewById<PlayStyleOptionsView>(Resource.Id.playStyleOptionsView);
            FooterLabel = FindViewById<TextView>(Resource.Id.footerLabel);

            FriendCountLabel = FindViewById<TextView>(Resource.Id.friendCountLabel);
            FriendCountLabel.Clickable = false;
            // Attached once; the handler only forwards to whatever OnFriendCountTapped holds at
            // tap time.
            FriendCountLabel.Click += (sender, e) =>
            {
                OnFriendCountTapped?.Invoke();
            };

            AverageScoreLabel = FindViewById<TextView>(Resource.Id.averageScoreLabel);
            AverageScoreLabel.Clickable = false;
            AverageScoreLabel.Click += (sender, e) =>
            {
                OnAverageScoreTapped?.Invoke();
            };

            RoundPlayCountLabel = FindViewById<TextView>(Resource.Id.roundPlayCountLabel);
            RoundPlayCountLabel.Clickable = false;
            RoundPlayCountLabel.Click += (sender, e) =>
            {
                OnRoundPlayCountTapped?.Invoke();
            };

            SkillLevelContainerView = FindViewById(Resource.Id.skillLevelContainerView);
            GolfFrequencyContainerView = FindViewById(Resource.Id.golfFrequencyContainerView);
            BestRoundScoredContainerView = FindViewById(Resource.Id.bestRoundScoredContainerView);
            PlayStyleContainerView = FindViewById(Resource.Id.playStyleContainerView);
            FooterContainerView = FindViewById(Resource.Id.footerContainerView);

            // Bind only calls SetPlayStyle and never turns the control back on.
            PlayStyleOptionsView.Enabled = false;

            // A fixed grey_400 color; Bind changes the footer's text and row visibility but not
            // its color.
            var footerLabelColor = FooterLabel.Context.GetColorStateList(Resource.Color.grey_400);
            FooterLabel.SetTextColor(footerLabelColor);
            // Bind still sets this label's text but never changes its visibility.
            UsernameLabel.Visibility = Android.Views.ViewStates.Gone;
        }
    }
}
