/*
 * Stores and fetches photos over HTTP with the injected client. A file name is escaped and
 * appended to the configured service URL, and that one URL is used to GET, PUT and DELETE the
 * photo. A second URL form points at the bucket host with an optional directory prefix. Uploads
 * take their name from the filename generator and return it so the caller can keep it.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CyleRa.Social.Media;
using CyleRa.Social.Media.FilenameGenerator;
using Splat;

namespace CyleRa.Compete.PhotoRepository
{
    /// <summary>
    /// Golfer photos kept in the photo store under a file name: read by URL, uploaded with PUT,
    /// removed with DELETE.
    /// </summary>
    public class AmazonS3PhotoRepository : IBitmapPhotoRepository
    {
        private readonly HttpClient client;

        public AmazonS3PhotoRepository(AmazonS3Config config, HttpClient client)
        {
            Config = config ?? throw new ArgumentNullException(nameof(config));
            this.client = client ?? throw new ArgumentNullException(nameof(client));
        }

        public AmazonS3Config Config { get; }

        public string GetPhotoWebUrl(string photoFilename)
        {
            // ServiceUrl is prefixed with no separator added, so it must end where the name
            // begins; escaping turns characters such as '/' or spaces in the name into percent
            // codes.
            return string.IsNullOrWhiteSpace(photoFilename) ? null : Config.ServiceUrl + Uri.EscapeDataString(photoFilename);
        }

        public string GetAmazonS3WebUrl(string photoFilename)
        {
            if (string.IsNullOrWhiteSpace(photoFilename))
            {
                return null;
            }

            // This form leaves the name unescaped and puts it after the directory, if one is set.
            var key = string.IsNullOrEmpty(Config.DirectoryName) ? photoFilename : Config.DirectoryName + "/" + photoFilename;
            return $"http://{Config.BucketName}.s3.amazonaws.com/{key}";
        }

        public async Task<IBitmap> GetPhotoAsync(string photoFilename, float? width = null, float? height = null,
            CancellationToken cancellationToken = default, TimeSpan? timeInCache = null)
        {
            var url = GetPhotoWebUrl(photoFilename);
            if (url == null)
            {
                return null;
            }

            // GetStreamAsync throws when the response is not a success, and the stream is disposed
            // once the bitmap is loaded.
            using var stream = await client.GetStreamAsync(url, cancellationToken);
            return await BitmapLoader.Current.Load(stream, width, height);
        }

        public async Task<string> UploadPhotoAsync(IFilenameGenerator filenameGenerator, Stream stream, ContentType contentType,
            CancellationToken cancellationToken = default, Action<int> progressHandler = null)
        {
            if (filenameGenerator == null)
                throw new ArgumentNullException(nameof(filenameGenerator));
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            // Only Png gets a png extension; every other content type is named jpg.
            var name = filenameGenerator.GenerateFilename(contentType == ContentType.Png ? "png" : "jpg");
            if (stream.CanSeek)
            {
                // Rewinds a stream that was already read so the whole photo is sent; a
                // non-seekable stream is sent from wherever it stands.
                stream.Position = 0;
            }

            // Progress is reported only as 0 before the PUT and 100 after it succeeds; a failed
            // PUT throws, and 100 is then never reported.
            progressHandler?.Invoke(0);
            (await client.PutAsync(GetPhotoWebUrl(name), new StreamContent(stream), cancellationToken)).EnsureSuccessStatusCode();
            progressHandler?.Invoke(100);
            return name;
        }

        public async Task<bool> DeletePhotoAsync(string photoFilename)
        {
            var url = GetPhotoWebUrl(photoFilename);
            // A blank name returns false without a request; a failed status also returns false
            // rather than throwing.
            return url != null && (await client.DeleteAsync(url)).IsSuccessStatusCode;
        }
    }
}
