using Cylera.Social.Model;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen
{
    /// <summary>
    /// The role a view plays for the play-style options: it is told each option the user toggles.
    /// </summary>
    public static class PlayStyleOptionsPresenter
    {
        public interface IValueChangeHandler
        {
            void OnPlayStyleOptionToggled(PlayStyle.Option option, bool selected);
        }
    }
}
