using System;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// The profile photo editor. Called from background threads.
    /// </summary>
    public interface IUserProfilePhotoEditViewManager
    {
        void OnProfilePhotoUploadProgress(int uploadPercent);

        void OnProfilePhotoUploaded(string photoFilename);

        void OnProfilePhotoDeleted(bool deletionSuccesful);

        void OnProfilePhotoOperationError(Exception error);
    }
}
