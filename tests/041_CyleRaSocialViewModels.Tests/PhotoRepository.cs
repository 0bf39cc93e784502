using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CyleRa.Social.Media;
using CyleRa.Social.Media.FilenameGenerator;
using Splat;

/// <summary>
/// The head's photo repository over the stand-in's remote photo storage (/social/photos).
/// </summary>
internal sealed class PhotoRepository : IBitmapPhotoRepository
{
    private readonly HttpClient client;
    private readonly string baseUrl;

    public PhotoRepository(string url)
    {
        baseUrl = url.TrimEnd('/') + "/social/photos/";
        client = new HttpClient();
    }

    public string GetPhotoWebUrl(string photoFilename) => string.IsNullOrWhiteSpace(photoFilename) ? null : baseUrl + Uri.EscapeDataString(photoFilename);

    public string GetAmazonS3WebUrl(string photoFilename) => GetPhotoWebUrl(photoFilename);

    public async Task<IBitmap> GetPhotoAsync(string photoFilename, float? width = null, float? height = null, CancellationToken cancellationToken = default, TimeSpan? timeInCache = null)
    {
        using var stream = await client.GetStreamAsync(GetPhotoWebUrl(photoFilename), cancellationToken);
        return await BitmapLoader.Current.Load(stream, width, height);
    }

    public async Task<string> UploadPhotoAsync(IFilenameGenerator filenameGenerator, Stream stream, ContentType contentType, CancellationToken cancellationToken = default, Action<int> progressHandler = null)
    {
        string name = filenameGenerator.GenerateFilename(contentType == ContentType.Png ? "png" : "jpg");
        stream.Position = 0;
        (await client.PutAsync(GetPhotoWebUrl(name), new StreamContent(stream), cancellationToken)).EnsureSuccessStatusCode();
        progressHandler?.Invoke(100);
        return name;
    }

    public async Task<bool> DeletePhotoAsync(string photoFilename) => (await client.DeleteAsync(GetPhotoWebUrl(photoFilename))).IsSuccessStatusCode;
}
