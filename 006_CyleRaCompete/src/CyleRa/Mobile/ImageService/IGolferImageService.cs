namespace CyleRa.Mobile.ImageService
{
    /// <summary>
    /// Golfer images for course play; the course play module resolves it while registering its
    /// services and calls no member of it yet.
    /// </summary>
    public interface IGolferImageService
    {
    }
}
