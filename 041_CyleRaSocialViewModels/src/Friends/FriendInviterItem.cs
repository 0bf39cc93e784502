/*
 * Wraps an inviter's profile and photo repository so the inviter can be shown by name, initials
 * and avatar URL. Each property returns null when the profile is null, and Initials gives the same
 * value as FullNameInitials.
 */
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.Utils;
using CyleRa.Social.Media;

namespace CyleRa.Social.ViewModels.Friends
{
    public class FriendInviterItem
    {

        protected ProfileDetails profile;

        public IBitmapPhotoRepository BitmapPhotoRepository { get; }

        public FriendInviterItem(ProfileDetails profile, IBitmapPhotoRepository bitmapPhotoRepository)
        {
            this.profile = profile;
            this.BitmapPhotoRepository = bitmapPhotoRepository;
        }

        public ProfileDetails ProfileDetails => profile;
        public long? ProfileId => profile?.ProfileId;
        public string FullName => profile?.FormatFullName();
        public string FullNameInitials => profile?.FormatNameInitials();
        public string UserImageUrl => BitmapPhotoRepository?.GetPhotoWebUrl(profile?.AvatarUrl);

        public string Initials => profile?.FormatNameInitials();
    }
}
