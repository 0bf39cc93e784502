namespace CyleRa.Compete.Models
{
    /// <summary>
    /// One receiver of a notification e-mail.
    /// </summary>
    public class Recipient
    {
        public Address Address { get; set; }
    }
}
