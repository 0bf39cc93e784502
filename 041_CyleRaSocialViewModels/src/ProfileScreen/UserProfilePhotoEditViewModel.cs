using System.IO;
using System.Threading.Tasks;
using CyleRa.Social.Media;
using CyleRa.Social.Media.FilenameGenerator;
using Cylera.Social.Model;
using CyleRa.Social.Services;

using Splat;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// <c>UserProfilePhotoEditViewModel</c> View Model for editing 
    /// user's own profile photo.
    /// </summary>
    public class UserProfilePhotoEditViewModel : UserProfilePhotoViewModel
    {
        /// <summary>
        /// View Manager for handling events with user profile edit picture screen
        /// </summary>
        protected readonly IUserProfilePhotoEditViewManager photoEditViewManager;
        /// <summary>
        /// Social Profile service
        /// </summary>
        protected readonly ISocialProfileService socialProfileService;
        /// <summary>
        /// Tracks whether profile update is in progress
        /// </summary>
        protected volatile bool isUploadingPhoto;
        /// <summary>
        /// Tracks whether profile photo delete is in progress
        /// </summary>
        protected volatile bool isDeletingPhoto;

        /// <summary>
        /// <c>UserProfilePhotoEditViewModel</c> Constructor to initialize class instance, assigns view manager to view model.
        /// </summary>
        /// <param name="photoEditViewManager">User's own profile photo view manager for view model</param>
        /// <param name="photoRepository">Profile photo repository</param>
        /// <param name="socialProfileService">Social profile service</param>
        /// <exception cref="System.ArgumentNullException">When a view manager, repository or service is null.</exception>
        public UserProfilePhotoEditViewModel(IUserProfilePhotoEditViewManager photoEditViewManager,
            IBitmapPhotoRepository photoRepository,
            ISocialProfileService socialProfileService
            ) : base(photoRepository)
        {
            this.photoEditViewManager = photoEditViewManager ?? throw new System.ArgumentNullException(nameof(photoEditViewManager));
            this.socialProfileService = socialProfileService ?? throw new System.ArgumentNullException(nameof(socialProfileService));
        }

        /// <summary>
        /// <c>UpdateProfilePhoto</c> updates the user's social profile image and notifies the
        /// view manager on success or failure.
        /// </summary>
        /// <param name="bitmap">Bitmap image to set as profile picture</param>
        public virtual void UpdateProfilePhoto(IBitmap bitmap)
        {
            //Block concurrent update requests
            if (isUploadingPhoto)
            {
                return;
            }

            //Mark as currently uploading
            isUploadingPhoto = true;

            // Runs on the thread pool; progress, success and error callbacks all reach the view
            // manager off the UI thread.
            Task.Run(async () =>
            {
                Stream? stream = default;
                try
                {
                    //Fetch user profile to update
                    var userProfile = await socialProfileService.GetSocialProfile(cachedData: true) ?? throw new ProfileNullException();

                    //Convert bitmap to a stream.
                    var (photoStream, contentType) = await GetBitmapStream(bitmap);
                    // Kept in the outer variable so the finally block can dispose the stream even
                    // when the upload throws.
                    stream = photoStream;

                    //Upload profile photo
                    System.Action<int> progressHandler = (progress) =>
                        photoEditViewManager.OnProfilePhotoUploadProgress(progress);
                    // The filename is prefixed with the profile id, so uploads land under names
                    // like "<ProfileId>_<guid>".
                    var photoFilename = await photoRepository.UploadPhotoAsync(
                        CreateFilenameGenerator(userProfile),
                        stream,
                        contentType,
                        progressHandler: progressHandler);

                    //Update user's profile to use the new photo
                    userProfile.AvatarUrl = photoFilename;
                    // The photo is uploaded before the profile is saved; if this update fails, the
                    // uploaded file stays but the profile does not point to it.
                    var updatedProfile = await socialProfileService.UpdateSocialProfile(userProfile);

                    //Notify view that profile picture has been changed
                    photoEditViewManager.OnProfilePhotoUploaded(photoFilename);
                }
                catch (System.Exception e)
                {
                    //Notify view model of error
                    photoEditViewManager.OnProfilePhotoOperationError(e);
                }
                finally
                {
                    //Regardless of outcome free up resources that
                    //need to be freed and unmark upload in progress

                    //Free up occupied bitmap resources
                    stream?.DisposeAsync();

                    //Free up photo bitmap resources as well.
                    ((System.IDisposable?)bitmap)?.Dispose();
                }

                //Unmark as currently uploading
                isUploadingPhoto = false;
            });
        }

        /// <summary>
        /// <c>DeleteProfilePhoto</c> deletes the user's social profile image and notifies the
        /// view manager on success or failure.
        /// </summary>
        public virtual void DeleteProfilePhoto()
        {
            //Block concurrent update requests
            if (isDeletingPhoto)
            {
                return;
            }

            //Mark as currently deleting
            isDeletingPhoto = true;

            Task.Run(async () =>
            {
                try
                {
                    //Fetch user profile to update
                    var userProfile = await socialProfileService.GetSocialProfile(cachedData: true) ?? throw new ProfileNullException();

                    //Get current photo filename to delete
                    var photoFilename = userProfile.AvatarUrl;
                    bool deletionSuccesful = false;
                    // With no current avatar nothing is deleted, and OnProfilePhotoDeleted still
                    // fires with false.
                    if (!string.IsNullOrEmpty(photoFilename))
                    {
                        //Delete photo from repository
                        if (await photoRepository.DeletePhotoAsync(photoFilename))
                        {
                            //Update user profile to clear avatar field
                            userProfile.AvatarUrl = string.Empty;
                            // The profile is cleared only after the repository confirms the
                            // delete; a false result leaves AvatarUrl as it was.
                            userProfile = await socialProfileService.UpdateSocialProfile(userProfile);
                            deletionSuccesful = true;
                        }
                    }

                    //Notify view that profile picture has been removed
                    photoEditViewManager.OnProfilePhotoDeleted(deletionSuccesful);
                }
                catch (System.Exception e)
                {
                    //Notify view model of error
                    photoEditViewManager.OnProfilePhotoOperationError(e);
                }

                //Unmark as currently deleting
                isDeletingPhoto = false;
            });
        }

        /// <summary>
        /// Creates a stream containing the bitmap data as a JPEG
        /// as well as the content type
        /// </summary>
        /// <param name="bitmap">Bitmap to save</param>
        /// <returns>Stream & conent type save for the bitmap</returns>
        /// <exception cref="BitmapToStreamException">Thrown when bitmap was not parsed correctly.</exception>
        protected virtual async Task<(System.IO.Stream stream, ContentType contentType)> GetBitmapStream(IBitmap bitmap)
        {
            var stream = new MemoryStream();
            // The content type matches the Jpeg format the bitmap is saved in just below.
            var contentType = ContentType.Jpeg;
            //Uses jpeg format to ensure all platforms produce small files
            await bitmap.Save(CompressedBitmapFormat.Jpeg, 1f, stream);

            //Ensure stream has data
            if (stream.Length <= 0)
            {
                // An empty stream means the save wrote nothing, which counts as a failed
                // conversion.
                throw new BitmapToStreamException();
            }

            // The stream is returned positioned at its end, just after the write.
            return (stream, contentType);
        }

        /// <summary>
        /// <c>CreateFilenameGenerator</c> creates the filename generator to use when uploading the user profile photo.
        /// </summary>
        /// <param name="socialProfile">User profile that is uploaded the photo.</param>
        protected virtual IFilenameGenerator CreateFilenameGenerator(SocialProfile? socialProfile)
            => new PrefixFilenameGenerator(socialProfile?.ProfileId.ToString());

        /// <summary>
        ///<c>ProfileNullException</c>
        /// Custom exception for Null Profiles.
        ///</summary>
        public class ProfileNullException: System.Exception
        {
            public ProfileNullException() { }
        }

        /// <summary>
        ///<c>BitmapToStreamException</c>
        /// Custom exception for bitmaps that could not be written to a stream.
        ///</summary>
        public class BitmapToStreamException: System.Exception
        {
            public BitmapToStreamException() { }
        }
    }
}
