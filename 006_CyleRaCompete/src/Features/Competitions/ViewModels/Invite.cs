namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Avatar of a registered golfer on the detail page.
    /// </summary>
    public class Invite
    {
        public string Initials { get; set; }

        public string ImageUrl { get; set; }
    }
}
