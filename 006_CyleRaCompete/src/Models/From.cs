namespace CyleRa.Compete.Models
{
    /// <summary>
    /// A named sender (or reply-to) address of a notification e-mail.
    /// </summary>
    public class From
    {
        public string Name { get; set; }

        public string Email { get; set; }
    }
}
