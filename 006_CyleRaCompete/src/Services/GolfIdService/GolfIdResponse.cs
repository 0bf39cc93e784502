namespace CyleRa.Compete.Services.GolfIdService;

/// <summary>
/// The GolfID privacy token issued for the customer.
/// </summary>
public class GolfIdResponse
{
    public string Token { get; set; }
}
