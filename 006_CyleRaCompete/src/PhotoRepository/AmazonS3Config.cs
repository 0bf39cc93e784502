namespace CyleRa.Compete.PhotoRepository
{
    /// <summary>
    /// Where golfer photos are stored: the S3 bucket and folder, and the address photos are read
    /// from and written to (the backend's photo store).
    /// </summary>
    public class AmazonS3Config
    {
        public string BucketName { get; set; } = "cylera-compete-photos";

        public string DirectoryName { get; set; } = "avatars";

        /// <summary>Base address of the photo store; the API base address plus "social/photos/".</summary>
        public string ServiceUrl { get; set; } = CyleRaApi.CyleRaApiSetup.BaseUrl.TrimEnd('/') + "/social/photos/";
    }
}
