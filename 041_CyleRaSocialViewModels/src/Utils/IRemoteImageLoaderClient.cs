using Splat;

namespace CyleRa.Social.ViewModels.Utils
{
    /// <summary>
    /// The image view an ImageViewLoader drives; T is the platform's image type.
    /// </summary>
    public interface IRemoteImageLoaderClient<T>
    {
        void OnLoadDefaultImage();

        void OnResetImage();

        T ToNative(IBitmap bitmap);

        void OnImageLoaded(string filename, T image);
    }
}
