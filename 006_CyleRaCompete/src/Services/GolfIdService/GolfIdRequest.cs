namespace CyleRa.Compete.Services.GolfIdService;

/// <summary>
/// Body of the GolfID privacy token request: the application asking and the customer it asks for.
/// </summary>
public class GolfIdRequest
{
    public string ClientId { get; set; }

    public string Email { get; set; }
}
