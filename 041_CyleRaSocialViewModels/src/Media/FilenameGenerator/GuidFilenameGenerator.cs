using System;

namespace CyleRa.Social.Media.FilenameGenerator
{
    /// <summary>
    /// A new GUID for every name, so stored photos never overwrite each other.
    /// </summary>
    public class GuidFilenameGenerator : IFilenameGenerator
    {
        public virtual string GenerateFilename() => Guid.NewGuid().ToString("N");

        public virtual string GenerateFilename(string filenameExtension)
            => string.IsNullOrWhiteSpace(filenameExtension)
                ? GenerateFilename()
                : $"{GenerateFilename()}.{filenameExtension.TrimStart('.')}";
    }
}
