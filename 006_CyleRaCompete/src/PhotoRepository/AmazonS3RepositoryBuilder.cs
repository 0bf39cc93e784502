using System.Net.Http;
using CyleRa.Social.Media;

namespace CyleRa.Compete.PhotoRepository
{
    /// <summary>
    /// Creates the app's golfer photo repository.
    /// </summary>
    public static class AmazonS3RepositoryBuilder
    {
        public static IBitmapPhotoRepository CreateAmazonS3Repository()
        {
            return new AmazonS3PhotoRepository(new AmazonS3Config(), new HttpClient());
        }
    }
}
