using System;
using System.Threading;
using System.Threading.Tasks;
using CyleRa.Social.Media;
using Cylera.Social.Model;
using Splat;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// <c>UserProfilePhotoViewModel</c> Base View Model for getting user
    /// social profile photo
    /// </summary>
    public class UserProfilePhotoViewModel
    {
        /// <summary>
        /// <c>GetProfilePhotoResult</c>
        /// The result object of <c>GetProfilePhoto</c>
        /// </summary>
        public class GetProfilePhotoResult
        {
            /// <summary>
            /// <c>Photo</c>
            /// The retrieved photo.
            /// </summary>
            public IBitmap? Photo { get;set; }
            /// <summary>
            /// <c>Error</c>
            /// The error occurred while attempting to retrieve photo.
            /// </summary>
            public Exception? Error { get; set; }
            /// <summary>
            /// <c>Url</c>
            /// The web URL to get the photo from.
            /// </summary>
            public string? Url { get;set; }
        }

        /// <summary>
        /// Profile photo repository
        /// </summary>
        protected readonly IBitmapPhotoRepository photoRepository;

        /// <summary>
        /// <c>UserProfilePhotoViewModel</c> Constructor to set initial data such as <c>PhotoRepository</c>.
        /// </summary>
        /// <param name="photoRepository">Profile photo repository</param>
        /// <exception cref="System.ArgumentNullException">Thrown when <c>photoRepository</c> is null</exception>
        public UserProfilePhotoViewModel(IBitmapPhotoRepository photoRepository)
        {
            // Every photo lookup and upload in this class and its subclasses goes through this
            // repository.
            this.photoRepository = photoRepository ?? throw new System.ArgumentNullException(nameof(photoRepository));
        }

        /// <summary>
        /// <c>GetProfilePhoto</c> Asynchronously fetches user's social profile photo and notifies the view model when done.
        /// </summary>
        /// <param name="socialProfile">User's social profile to get photo for.</param>
        /// <param name="onComplete">On complete callback listener.</param>
        /// <param name="width">Width to load photo at to provide a thumbnail image</param> 
        /// <param name="height">Height to load photo at to provide a thumbnail image</param>
        /// <param name="cancellationToken">Allows the request to be to be cancelled early</param>
        /// <param name="timeInCache">How long to keep the photo in cache. </param>
        [Obsolete("Use GetProfilePhotoUrl and the FFImageLoading library instead")]
        public virtual void GetProfilePhoto(
            Cylera.Social.Model.SocialProfile socialProfile,
            Action<GetProfilePhotoResult> onComplete,
            float? width = default,
            float? height = default,
            CancellationToken cancellationToken = default,
            TimeSpan? timeInCache = default)
            => GetProfilePhoto(socialProfile?.AvatarUrl,
                onComplete,
                width,
                height,
                cancellationToken,
                timeInCache);

        /// <summary>
        /// <c>GetProfilePhotoUrl</c> for fetching the Web Url directly from S3.
        /// This URL typically used with an Image download library such as FF Image loading
        /// to handle loading the profile photo in the real world, because downloading the image
        /// may take a long time for really large resolutions.
        /// </summary>
        /// <param name="socialProfile">User's social profile to get photo for.</param>
        public virtual string GetProfilePhotoUrl(SocialProfile socialProfile)
        {
            // The URL is built even for a null or empty avatar; what comes back in that case is up
            // to the repository.
            return photoRepository.GetAmazonS3WebUrl(socialProfile?.AvatarUrl);
        }

        /// <summary>
        /// <c>GetProfilePhoto</c> Asynchronously fetches user's social profile photo and notifies the view model when done.
        /// </summary>
        /// <param name="photoFilename">Profile photo filename to get.</param>
        /// <param name="onComplete">On complete callback listener.</param>
        /// <param name="width">Width to load photo at to provide a thumbnail image</param> 
        /// <param name="height">Height to load photo at to provide a thumbnail image</param>
        /// <param name="cancellationToken">Allows the request to be to be cancelled early</param>
        /// <param name="timeInCache">How long to keep the photo in cache. </param>
        public virtual void GetProfilePhoto(
            string? photoFilename,
            Action<GetProfilePhotoResult> onComplete,
            float? width = default,
            float? height = default,
            CancellationToken cancellationToken = default,
            TimeSpan? timeInCache = default)
        {
            Task.Run(async () =>
            {
                var result = new GetProfilePhotoResult();
                try
                {
                    //Initialize URL result field
                    result.Url = photoRepository.GetAmazonS3WebUrl(photoFilename);

                    //Load bitmap image is photo filename provided.
                    // and set image results
                    if(!string.IsNullOrWhiteSpace(photoFilename))
                    {
                        result.Photo = await photoRepository.GetPhotoAsync(
                            photoFilename,
                            width,
                            height,
                            cancellationToken,
                            timeInCache
                        );
                    }
                }
                catch (OperationCanceledException e)
                {
                    System.Console.WriteLine($"Profile photo OperationCanceledException thrown {e.Message}\n{e.StackTrace}");
                    // On cancellation onComplete is never called, so callers waiting for a result
                    // get nothing back.
                    return;
                }
                catch (Exception e)
                {
                    System.Console.WriteLine($"Profile photo exception {e.Message}\n{e.StackTrace}");
                    // Other errors are stored on the result instead of thrown, and onComplete
                    // still runs with Photo left null.
                    result.Error = e;
                }
                // Called on a thread-pool thread; a null callback is allowed and simply skipped.
                onComplete?.Invoke(result);
            });
        }

        /// <summary>
        /// <c>GetUserPhotoUrl</c> for fetching the URL of an existing user photo.
        /// based on its file name.
        /// This URL typically used with an Image download library such as FF Image loading
        /// to handle loading the profile photo in the real world, because downloading the image
        /// may take a long time for really large resolutions.
        /// </summary>
        /// <param name="photoFilename">User's photo filename to generate URL for</param>
        public virtual string GetUserPhotoUrl(string photoFilename)
        {
            return photoRepository.GetPhotoWebUrl(photoFilename);
        }
    }
}
