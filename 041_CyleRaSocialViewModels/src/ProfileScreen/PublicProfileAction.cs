using System;

namespace CyleRa.Social.ViewModels.ProfileScreen 
{
    /// <summary>
    /// <c>PublicProfileAction</c>
    /// Contains all fields necessary for a public profile action
    /// to be displayed.
    /// </summary>
    public class PublicProfileAction
    {
        /// <summary>
        /// Gets or sets the action type of the public profile action
        /// </summary>
        public ProfileActionType ActionType { get; set; }
        /// <summary>
        /// Gets or sets the title text of the public profile action
        /// </summary>
        public string TitleText { set; get; }
        /// <summary>
        /// Gets or sets the click event hanlder to call for an action
        /// once the action button is pressed.
        /// </summary>
        public Action OnClick { set; get; }
    }
}
