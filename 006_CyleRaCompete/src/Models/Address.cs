namespace CyleRa.Compete.Models
{
    /// <summary>
    /// The e-mail address of a notification e-mail's recipient.
    /// </summary>
    public class Address
    {
        public string Email { get; set; }
    }
}
