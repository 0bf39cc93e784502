/*
 * Holds one token entry from local storage, with a property for each named field. Every value is a
 * nullable string, and none is parsed or checked. The DataMember names map the camelCase keys to
 * the PascalCase properties.
 */
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.Pools;

public class MELRONIXLocalStorageToken
{
    [DataMember(Name = "homeAccountId")]
    public string? HomeAccountId { get; set; }

    [DataMember(Name = "credentialType")] 
    public string? CredentialType { get; set; }

    [DataMember(Name = "secret")] 
    public string? Secret { get; set; }

    /// <summary>
    /// The cachedAt and expiry values are kept as raw strings, so a caller that compares them must
    /// parse them first.
    /// </summary>
    [DataMember(Name = "cachedAt")] 
    public string? CachedAt { get; set; }

    [DataMember(Name = "expiresOn")] 
    public string? ExpiresOn { get; set; }

    [DataMember(Name = "extendedExpiresOn")] 
    public string? ExtendedExpiresOn { get; set; }

    [DataMember(Name = "environment")] 
    public string? Environment { get; set; }

    [DataMember(Name = "clientId")] 
    public string? ClientId { get; set; }

    [DataMember(Name = "realm")] 
    public string? Realm { get; set; }

    [DataMember(Name = "target")] 
    public string? Target { get; set; }

    [DataMember(Name = "tokenType")] 
    public string? TokenType { get; set; }
}
