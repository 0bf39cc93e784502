using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CyleRa.Social.Media.FilenameGenerator;
using Splat;

namespace CyleRa.Social.Media
{
    /// <summary>
    /// Remote storage for profile photos, addressed by file name.
    /// </summary>
    public interface IBitmapPhotoRepository
    {
        /// <summary>The public URL of a stored photo; null for a blank name.</summary>
        string GetPhotoWebUrl(string photoFilename);

        /// <summary>The storage URL of a stored photo; null for a blank name.</summary>
        string GetAmazonS3WebUrl(string photoFilename);

        Task<IBitmap> GetPhotoAsync(string photoFilename, float? width = default, float? height = default, CancellationToken cancellationToken = default, TimeSpan? timeInCache = default);

        /// <summary>Stores the photo under a name from filenameGenerator and answers that name.</summary>
        Task<string> UploadPhotoAsync(IFilenameGenerator filenameGenerator, Stream stream, ContentType contentType, CancellationToken cancellationToken = default, Action<int> progressHandler = null);

        Task<bool> DeletePhotoAsync(string photoFilename);
    }
}
