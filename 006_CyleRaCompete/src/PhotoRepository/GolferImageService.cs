using CyleRa.Mobile.ImageService;

namespace CyleRa.Compete.PhotoRepository
{
    /// <summary>
    /// The app's <see cref="IGolferImageService"/>; golfer photos themselves come from the photo
    /// repository <see cref="AmazonS3RepositoryBuilder"/> creates.
    /// </summary>
    public class GolferImageService : IGolferImageService
    {
    }
}
