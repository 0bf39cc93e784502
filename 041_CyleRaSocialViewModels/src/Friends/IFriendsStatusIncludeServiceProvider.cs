using Cylera.Social.Services;
using CyleRa.Social.Media;

namespace CyleRa.Social.ViewModels.Friends
{
    /// <summary>
    /// Services of the invite status block.
    /// </summary>
    public interface IFriendsStatusIncludeServiceProvider
    {
        IInvitePlayService InvitePlayService { get; }

        IBitmapPhotoRepository BitmapPhotoRepository { get; }
    }
}
