using System.Drawing;

namespace CyleRa.Social.ViewModels.Friends.DataWrappers
{
    /// <summary>
    /// What the friend detail pop-up shows: the row, its two button texts and, optionally, the
    /// colour of the first button.
    /// </summary>
    public class FriendDetailPopUp
    {
        public IFriendInviteStatusItem FriendItem { get; }

        /// <summary>Null hides the first button.</summary>
        public string Btn1Text { get; }

        public string Btn2Text { get; }

        public Color? Action1btnColor { get; }

        public FriendDetailPopUp(IFriendInviteStatusItem friendItem, string btn1Text, string btn2Text, Color? action1btnColor = null)
        {
            FriendItem = friendItem;
            Btn1Text = btn1Text;
            Btn2Text = btn2Text;
            Action1btnColor = action1btnColor;
        }
    }
}
