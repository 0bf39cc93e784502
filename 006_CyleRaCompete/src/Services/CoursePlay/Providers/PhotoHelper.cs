/*
 * Builds an S3 URL for a stored avatar path from the bucket and optional directory of one shared
 * AmazonS3Config.
 */
using CyleRa.Compete.PhotoRepository;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    internal static class PhotoHelper
    {
        static AmazonS3Config Config = new AmazonS3Config();
        static string PhotoUrlFormat = "http://{0}.s3.amazonaws.com/{1}";

        public static string GetPhotoUrl(string photoUri) {

            if (string.IsNullOrEmpty(photoUri)) {
                return null;
            }

            var filePath = photoUri;

            // With a directory of "avatars" and a path of "a.jpg", the URL ends in
            // "/avatars/a.jpg"; without a directory, the path is used as given.
            if (!string.IsNullOrEmpty(Config?.DirectoryName)) {
                filePath = Config?.DirectoryName + "/" + photoUri;
            }

            return string.Format(PhotoUrlFormat, Config.BucketName, filePath);
        }
    }
}
