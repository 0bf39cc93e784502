/*
 * Shows the social part of a user profile (about-me text, average score, skill level, golf
 * frequency and play-style options) with all of it disabled. SetupView finds the views by id.
 * Initialize then tags each text field with its UserProfileField number, sets the hints and
 * applies SetReadOnly(true), so it needs SetupView to have run first. Subclasses such as
 * SocialProfileEditingView override SetupTextFields and reuse this sequence before they enable
 * editing.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextField;

using CyleRa.Mobile.Social.Droid.ProfileScreen.Controls;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Util;
using CyleRa.Social.ViewModels.ProfileScreen;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Views
{
    public class SocialProfileView : BaseUserProfileView
        {
            /// <summary>
            /// Null until SetupView runs. SkillLevelField and GolfFrequencyField may be absent from
            /// the layout and are checked before use.
            /// </summary>
            public EditText AboutMeField { get; set; }

            public EditText AverageScoreField { get; set; }

            public EditText SkillLevelField { get; set; }

            public EditText GolfFrequencyField { get; set; }

            public PlayStyleOptionsView PlayStyleOptionsView { get; set; }


            public TextInputLayout AboutMeFieldLayout { get; set; }

            public TextInputLayout AverageScoreFieldLayout { get; set; }

            public TextInputLayout SkillLevelFieldLayout { get; set; }

            public TextInputLayout GolfFrequencyFieldLayout { get; set; }


            public SocialProfileView(Context context) : base(context) { }

            public SocialProfileView(Context context, IAttributeSet attrs) : base(context, attrs) { }

            public SocialProfileView(Context context, IAttributeSet attrs, int defStyle) :
                base(context, attrs, defStyle) { }


            protected override void SetupView()
            {
                base.SetupView();

                AboutMeField = FindViewById<EditText>(Resource.Id.aboutMeField);
                AverageScoreField = FindViewById<EditText>(Resource.Id.averageScoreField);
                SkillLevelField = FindViewById<EditText>(Resource.Id.skillLevelField);
                GolfFrequencyField = FindViewById<EditText>(Resource.Id.golfFrequencyField);

                PlayStyleOptionsView = FindViewById<PlayStyleOptionsView>(Resource.Id.playStyleOptionsView);

                AboutMeFieldLayout = FindViewById<TextInputLayout>(Resource.Id.aboutMeFieldLayout);
                AverageScoreFieldLayout = FindViewById<TextInputLayout>(Resource.Id.averageScoreFieldLayout);
                SkillLevelFieldLayout = FindViewById<TextInputLayout>(Resource.Id.skillLevelFieldLayout);
                GolfFrequencyFieldLayout = FindViewById<TextInputLayout>(Resource.Id.golfFrequencyFieldLayout);
            }

            /// <summary>
            /// SetupTextFields is virtual, so a subclass override runs here. SetReadOnly(true)
            /// comes last so that the fields end up disabled.
            /// </summary>
            protected override void Initialize()
            {
                SetupTextFields();
                SetReadOnly(true);
            }

            protected virtual void SetupTextFields()
            {
                // The Tag holds the UserProfileField number as an int, which edit handlers cast
                // back to learn which field changed.
                AboutMeField.Tag = (int) UserProfileField.Biography;
                AboutMeFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.AboutMe;

                AverageScoreField.Tag = (int) UserProfileField.AverageScore;
                AverageScoreFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.AverageScore;

                // These fields are optional. When one is present, its TextInputLayout is assumed
                // to be present as well.
                if (SkillLevelField != null)
                {
                    SkillLevelField.Tag = (int) UserProfileField.SkillLevel;
                    SkillLevelFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.SkillLevel;
                }

                if (GolfFrequencyField != null)
                {
                    GolfFrequencyField.Tag = (int) UserProfileField.GolfFrequency;
                    GolfFrequencyFieldLayout.Hint = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.GolfFrequency;
                }
            }

            protected override void SetReadOnly(bool isReadOnly)
            {
                var enabled = !isReadOnly;
                // The local function shadows the two-argument SetEnabled, while this.SetEnabled
                // reaches the method, so each view gets the same enabled flag.
                void SetEnabled(View view) => this.SetEnabled(view, enabled);

                SetEnabled(AboutMeField);
                SetEnabled(AverageScoreField);

                // The play-style options are switched together with the text fields. Unlike the
                // two optional fields, this view must be present.
                SetEnabled(PlayStyleOptionsView);

                if (SkillLevelField != null)
                {
                    SetEnabled(SkillLevelField);
                }

                if (GolfFrequencyField != null)
                {
                    SetEnabled(GolfFrequencyField);
                }
            }
        }
    }
