namespace CyleRa.Social.Media
{
    /// <summary>
    /// Image formats the photo repository stores.
    /// </summary>
    public enum ContentType
    {
        Png,
        Jpeg
    }
}
