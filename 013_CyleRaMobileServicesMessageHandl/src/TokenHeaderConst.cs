/*
 * Header names the token handler reads, strips from requests, or sends the customer token under.
 */
namespace CyleRa.Mobile.Services.MessageHandler.Refit;

public class TokenHeaderConst
{
    public const string CustomerToken = "CustomerToken";
    public const string CustomerTokenHeader = "CustomerTokenHeader";

    public const string GuestEmailHeader = "GuestEmailHeader";
    public const string GuestEmailKey = "GuestEmailKey";

}
