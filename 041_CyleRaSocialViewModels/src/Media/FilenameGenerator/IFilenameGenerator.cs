namespace CyleRa.Social.Media.FilenameGenerator
{
    /// <summary>
    /// Names a photo before it is stored.
    /// </summary>
    public interface IFilenameGenerator
    {
        string GenerateFilename();

        /// <summary>A name ending in "." plus filenameExtension.</summary>
        string GenerateFilename(string filenameExtension);
    }
}
