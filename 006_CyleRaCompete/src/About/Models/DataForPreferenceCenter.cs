namespace CyleRa.Compete.About.Models
{
    /// <summary>
    /// What the settings screen hands the privacy preference centre; it carries nothing yet.
    /// </summary>
    public class DataForPreferenceCenter
    {
    }
}
