/*
 * Copies view-model values into profile views. Extension Bind methods cover the customer and
 * social profile views, and static Bind methods cover the public and private user profile views.
 * Values are read through null-conditional access, so a missing view model or profile sets text to
 * null. Optional views, which some layouts lack, are checked for null first. The click handlers of
 * the handicap link fields are kept in a weak table keyed by the view, so rebinding a view swaps
 * its handler instead of adding another.
 */
using AndroidX.Core.Content;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Controls;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Views;
using CyleRa.Social.ViewModels.ProfileScreen;
using CyleRa.Social.ViewModels.Utils;
using System;
using System.Runtime.CompilerServices;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Helpers
{
    public static class ViewBindingHelper
    {
        /// <summary>
        /// The link handler each view got on its last bind, so that a bind replaces it.
        /// </summary>
        private static readonly ConditionalWeakTable<Android.Views.View, EventHandler> LinkAccountHandlers = new ConditionalWeakTable<Android.Views.View, EventHandler>();

        /// <summary>
        /// Runs in this order: plain text fields, optional fields, the older handicap link field,
        /// the newer USGA handicap view, then the extra handicap parts an editing view has.
        /// </summary>
        public static void Bind(this CustomerProfileView profileView, CustomerProfileViewModel viewModel)
        {
            var userProfile = viewModel?.Profile;
            profileView.FirstNameField.Text = userProfile?.FirstName;
            profileView.LastNameField.Text = userProfile?.LastName;
            profileView.EmailAddressField.Text = userProfile?.EmailAddress;
            profileView.PhoneNumberField.Text = userProfile?.PhoneNumber;
            profileView.DateOfBirthField.Text = viewModel?.DateOfBirth;
            profileView.UsernameField.Text = userProfile?.Username;
            profileView.AddressLine1Field.Text = userProfile?.Address?.Line1;
            profileView.CityField.Text = userProfile?.Address?.City;
            profileView.PostalCodeField.Text = userProfile?.Address?.PostalCode;

            // Gender, country and state/province fields may be absent from the layout, so each is
            // set only when found.
            if (profileView.GenderField != null)
            {
                profileView.GenderField.Text = viewModel?.Gender;
            }

            if (profileView.CountryField != null)
            {
                profileView.CountryField.Text = userProfile?.Address?.Country;
            }

            if (profileView.StateProvinceField != null)
            {
                profileView.StateProvinceField.Text = userProfile?.Address?.StateProvinceCode;
            }

            // Set before the handicap views below are filled; a missing view model turns it off.
            profileView.UseHandicapIndex = viewModel?.IsUsingLinkedHandicap ?? false;
            if (profileView.GolfHandicapField != null)
            {
                // Without a view model the field is hidden.
                profileView.GolfHandicapField.Visibility = viewModel?.ShowHandicap == true ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
                // The field acts as a link. It shows link text in LinkBlue, stays enabled so it
                // takes taps, and uses input type Null so it is not a place to type.
                profileView.GolfHandicapField.Text = CommonText.LinkHandicapText;
                profileView.GolfHandicapFieldLayout.Hint = CommonText.HandicapFieldTitle;
                profileView.GolfHandicapField.Enabled = true;
                profileView.GolfHandicapField.InputType = Android.Text.InputTypes.Null;
                profileView.GolfHandicapField.SetTextColor(ContextCompat.GetColorStateList(profileView.GolfHandicapField.Context, Resource.Color.LinkBlue));
                // The handler of an earlier bind is removed, so one tap runs the link action once.
                if (LinkAccountHandlers.TryGetValue(profileView.GolfHandicapField, out var previousHandler))
                {
                    profileView.GolfHandicapField.Click -= previousHandler;
                }

                // Captures this bind's view model, so a tap runs the LinkAccountAction of the
                // model bound most recently.
                EventHandler linkAccountHandler = (sender, e) =>
                {
                    viewModel?.LinkAccountAction?.Invoke();
                };
                // Recording the handler before attaching it lets the next bind find and detach it.
                LinkAccountHandlers.AddOrUpdate(profileView.GolfHandicapField, linkAccountHandler);
                profileView.GolfHandicapField.Click += linkAccountHandler;
            }

            // if it's the new design
            if (profileView.UsgaHandicapView != null)
            {
                // This branch needs a view model: without one, UseHandicapIndex is off above and
                // there is no USGA view.
                profileView.HandicapContainerViewLayout.Visibility = viewModel.ShowHandicap
                    ? Android.Views.ViewStates.Visible
                    : Android.Views.ViewStates.Gone;
                // Hands the view model's handicap to the USGA view; a null view model gives null.
                profileView.UsgaHandicapView.HandicapIndex = viewModel?.Handicap;
            }

            // The editing parts run only when the view model is a CustomerProfileEditViewModel; a
            // plain CustomerProfileViewModel skips them.
            if (profileView is CustomerProfileEditingView editingView)
            {
                if (editingView.HandicapView != null)
                {
                    if (viewModel is CustomerProfileEditViewModel editViewModel)
                    {
                        // Sets the same container's visibility again, this time from the edit view
                        // model's ShowHandicap.
                        editingView.HandicapContainerViewLayout.Visibility = editViewModel.ShowHandicap ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
                        // As above, the handler of an earlier bind is removed.
                        if (LinkAccountHandlers.TryGetValue(editingView.HandicapView.HandicapLinkField, out var previousHandler))
                        {
                            editingView.HandicapView.HandicapLinkField.Click -= previousHandler;
                        }

                        // Same replace-then-record pattern as the older field, applied to the link
                        // field inside HandicapView.
                        EventHandler linkAccountHandler = (sender, e) =>
                        {
                            editViewModel.LinkAccountAction?.Invoke();
                        };
                        LinkAccountHandlers.AddOrUpdate(editingView.HandicapView.HandicapLinkField, linkAccountHandler);
                        editingView.HandicapView.HandicapLinkField.Click += linkAccountHandler;
                    }
                }

                // Editing view with the newer USGA design: the container follows the edit view
                // model's ShowHandicap.
                if (editingView.UsgaHandicapView != null &&
                    viewModel is CustomerProfileEditViewModel customerEditViewModel)
                {
                    editingView.HandicapContainerViewLayout.Visibility = customerEditViewModel.ShowHandicap
                        ? Android.Views.ViewStates.Visible
                        : Android.Views.ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Fills the social section: biography, average score, optional skill level and golf
        /// frequency, and play style.
        /// </summary>
        public static void Bind(this SocialProfileView profileView, SocialProfileViewModel viewModel)
        {
            var userProfile = viewModel?.Profile;
            profileView.AboutMeField.Text = userProfile?.Biography;
            profileView.AverageScoreField.Text = viewModel?.AverageScore;

            if (profileView.SkillLevelField != null)
            {
                profileView.SkillLevelField.Text = viewModel?.SkillLevel;
            }

            if (profileView.GolfFrequencyField != null)
            {
                profileView.GolfFrequencyField.Text = viewModel?.GolfFrequency;
            }

            // With no profile, SetPlayStyle receives null.
            profileView.PlayStyleOptionsView.SetPlayStyle(userProfile?.PlayStyle);
        }

        /// <summary>
        /// Not an extension method. Fills the public profile labels, then sets up the three
        /// tappable stats, then hides detail rows that have no value.
        /// </summary>
        public static void Bind(PublicUserProfileView profileView, PublicProfileViewModel viewModel)
        {
            var userProfile = viewModel?.Profile;

            profileView.NameLabel.Text = viewModel?.Name;
            // The badge shows only when IsSubscriptionActive is true; false or no view model gives
            // Gone.
            profileView.BadgeImageView.Visibility = (viewModel?.IsSubscriptionActive ?? false) ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            profileView.LocationLabel.Text = viewModel?.Location;
            profileView.UsernameLabel.Text = userProfile?.NickName;
            profileView.AboutMeLabel.Text = userProfile?.Biography;
            profileView.SkillLevelLabel.Text = viewModel?.SkillLevel;
            profileView.GolfFrequencyLabel.Text = viewModel?.GolfFrequency;
            profileView.BestRoundScoredLabel.Text = viewModel?.BestRoundScored;
            profileView.PlayStyleOptionsView.SetPlayStyle(userProfile?.PlayStyle);
            profileView.FooterLabel.Text = viewModel?.FooterText;

            // Clickable stat labels use control_normal and the others grey_600.
            int enabledColorId = Resource.Color.control_normal;
            int disabledColorId = Resource.Color.grey_600;
            Action<Android.Widget.TextView> applyLinkStyleForTextView = (textView) =>
            {
                // Reads Clickable, so each stat's Clickable flag must be set before this styler is
                // called on it.
                var textColor = textView.Context.GetColorStateList(textView.Clickable ? enabledColorId : disabledColorId);
                textView.SetTextColor(textColor);
            };

            profileView.FriendCountLabel.Text = viewModel?.FriendCount;
            // For example, when FriendCountTappable is null or false, the label is not clickable
            // and is drawn grey_600.
            profileView.FriendCountLabel.Clickable = viewModel?.FriendCountTappable ?? false;
            // Replaces any earlier tap action; the label's Click handler in PublicUserProfileView
            // looks this property up at tap time.
            profileView.OnFriendCountTapped = () =>
            {
                viewModel?.TryOpenFriendList();
            };
            applyLinkStyleForTextView(profileView.FriendCountLabel);

            profileView.AverageScoreLabel.Text = viewModel?.AverageScore;
            profileView.AverageScoreLabel.Clickable = viewModel?.AverageScoreTappable ?? false;
            profileView.OnAverageScoreTapped = () =>
            {
                viewModel?.TryOpenScorecards();
            };
            applyLinkStyleForTextView(profileView.AverageScoreLabel);

            profileView.RoundPlayCountLabel.Text = viewModel?.RoundsPlayed;
            profileView.RoundPlayCountLabel.Clickable = viewModel?.RoundsPlayedTappable ?? false;
            profileView.OnRoundPlayCountTapped = () =>
            {
                viewModel?.TryOpenReservationHistory();
            };
            applyLinkStyleForTextView(profileView.RoundPlayCountLabel);

            // hide empty particular row in detail section
            Func<bool, Android.Views.ViewStates> visibilityStatesForRow = (hidden) =>
            {
                return hidden ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
            };

            // Rows hide when the profile's raw value is null; with no profile, all three of these
            // rows hide.
            profileView.SkillLevelContainerView.Visibility = visibilityStatesForRow(userProfile?.SkillLevel == null);
            profileView.GolfFrequencyContainerView.Visibility = visibilityStatesForRow(userProfile?.GolfFrequency == null);
            // Passing true keeps the best-round row Gone whatever BestRoundScored holds.
            profileView.BestRoundScoredContainerView.Visibility = visibilityStatesForRow(true);
            profileView.PlayStyleContainerView.Visibility = visibilityStatesForRow(userProfile?.PlayStyle == null);
            // Reads the footer text set earlier in this method, so it must come after it; null or
            // empty text hides the footer row.
            profileView.FooterContainerView.Visibility = visibilityStatesForRow(string.IsNullOrEmpty(profileView.FooterLabel.Text));
        }

        /// <summary>
        /// A private profile shows only the name.
        /// </summary>
        public static void Bind(PrivateUserProfileView profileView, PublicProfileViewModel viewModel)
        {
            var userProfile = viewModel?.Profile;
            profileView.NameLabel.Text = viewModel?.Name;
        }
    }
}
