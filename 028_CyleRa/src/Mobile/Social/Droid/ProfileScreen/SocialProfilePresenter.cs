using Cylera.Social.Model;
using CyleRa.Social.ViewModels.ProfileScreen;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen
{
    /// <summary>
    /// The roles a screen plays for the golf-profile editing view: it supplies the play style
    /// shown and takes the values the user changes.
    /// </summary>
    public static class SocialProfilePresenter
    {
        public interface IValueProvider
        {
            PlayStyle? PlayStyle { get; }
        }

        public interface IValueChangeHandler
        {
            void OnFieldChanged(UserProfileField field, string value);

            void OnSkillLevelChanged(SkillLevel skillLevel);

            void OnGolfFrequencyChanged(GolfFrequency golfFrequency);

            void OnPlayStyleChanged(PlayStyle playStyle);
        }
    }
}
