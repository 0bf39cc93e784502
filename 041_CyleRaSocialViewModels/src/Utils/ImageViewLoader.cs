/*
 * Loads one image for a view through a client: LoadImage either shows the default image or raises
 * ImageNeeded with callbacks that a subscriber calls once the bitmap arrives or fails. Each
 * request renews a cancellation token and the callbacks keep the token of their own request, so a
 * result that arrives after a newer LoadImage is ignored. Conversion to the native image and
 * display are left to the client.
 */
namespace CyleRa.Social.ViewModels.Utils
{
    using System;
    using System.Threading;
    using Splat;

    public class ImageViewLoader<T>
    {
        public event EventHandler<ImageCellEventArgs> ImageNeeded;

        protected CancellationTokenSource cts;

        protected CancellationToken token;

        protected IRemoteImageLoaderClient<T> client;

        public ImageViewLoader(IRemoteImageLoaderClient<T> client)
        {
            this.client = client;
        }

        /// <summary>
        /// Returns true only when an image was requested; a blank name shows the default image and
        /// returns false.
        /// </summary>
        public virtual bool LoadImage(string fileName)
        {
            fileName = fileName?.Trim();

            if (string.IsNullOrWhiteSpace(fileName))
            {
                // Renewing the token here cancels any request still in flight, so its late result
                // cannot replace the default image.
                RenewToken();
                client.OnLoadDefaultImage();
            }
            else
            {
                InvokeImageEvent(fileName);
                return true;
            }
            return false;
        }

        protected virtual void InvokeImageEvent(string fileName)
        {
            // The old image is reset before the event is raised; if nothing handles ImageNeeded,
            // the view stays reset.
            client.OnResetImage();

            RenewToken();

            // Both callbacks capture the token of this request, not the field, so they can tell
            // whether a newer request has replaced it.
            var imageNeededArgs = new ImageCellEventArgs(fileName, token, (im) => OnImageRecived(fileName, im, token), (ex) => OnImageError(ex, token));
            ImageNeeded?.Invoke(this, imageNeededArgs);
        }

        protected virtual void OnImageError(Exception ex, CancellationToken oldToken)
        {
            // A cancelled request does nothing, so the image of a newer request is not
            // overwritten.
            if (!oldToken.IsCancellationRequested)
            {
                client.OnLoadDefaultImage();
            }
        }

        protected virtual void OnImageRecived(string filename, IBitmap im, CancellationToken oldToken)
        {
            try
            {
                if (!oldToken.IsCancellationRequested && im != null)
                {
                    var native = client.ToNative(im);
                    client.OnImageLoaded(filename, native);
                }
                else if (!oldToken.IsCancellationRequested)
                {
                    // A null bitmap falls back to the default image. A cancelled request does
                    // nothing, like OnImageError.
                    client.OnLoadDefaultImage();
                }
            }
            catch (Exception ex)
            {
                // An exception from ToNative or OnImageLoaded is treated like a load error and
                // falls back to the default image unless the request was cancelled.
                OnImageError(ex, oldToken);
            }
        }

        protected virtual void RenewToken()
        {
            // Cancelling the previous source marks every token handed out for it, and this is what
            // makes the older callbacks stop.
            cts?.Cancel();
            cts = new CancellationTokenSource();
            token = cts.Token;
        }
    }

    /// <summary>
    /// Carries one image request to ImageNeeded subscribers: the file name, a token that is
    /// cancelled once the request is replaced, and the callbacks for success and failure.
    /// </summary>
    public class ImageCellEventArgs
    {
        public string FileName { get; protected set; }

        public CancellationToken CancellationToken { get; protected set; }

        public Action<IBitmap> OnCompleted { get; protected set; }

        public Action<Exception> OnError { get; protected set; }

        public ImageCellEventArgs(string fileName, CancellationToken cancellationToken, Action<IBitmap> onCompleted, Action<Exception> onError)
        {
            FileName = fileName;
            CancellationToken = cancellationToken;
            OnCompleted = onCompleted;
            OnError = onError;
        }
    }
}
