/*
 * Data contracts for token endpoint responses that map snake_case JSON fields onto properties. The
 * base class holds the tokens and the error fields that both response shapes share.
 */
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.AzureADB2C
{
    [DataContract]
    public class AzureAccessToken : BaseAzureAccessToken
    {
        /// <summary>
        /// Kept as a string here; SaveAccessToken parses it and uses its own default when parsing
        /// fails.
        /// </summary>
        [DataMember(Name = "expires_in")]
        public string ExpiresIn { get; set; }
    }

    [DataContract]
    public class AzureRefreshAccessToken : BaseAzureAccessToken
    {
        [DataMember(Name = "not_before")]
        public long NotBefore { get; set; }

        /// <summary>
        /// Numeric here, unlike AzureAccessToken.ExpiresIn, and used directly by SaveAccessToken as
        /// the cache lifetime.
        /// </summary>
        [DataMember(Name = "expires_in")]
        public int ExpireIn { get; set; }

        [DataMember(Name = "expires_on")]
        public long ExpireOn { get; set; }

        [DataMember(Name = "resource")]
        public string Resource { get; set; }

        [DataMember(Name = "id_token_expires_in")]
        public int IdTokenExpiresIn { get; set; }

        [DataMember(Name = "profile_info")]
        public string ProfileInfo { get; set; }

        [DataMember(Name = "refresh_token_expires_in")]
        public int RefreshTokenExpiresIn { get; set; }
    }

    [DataContract]
    public class BaseAzureAccessToken
    {
        [DataMember(Name = "access_token")]
        public string AccessToken { get; set; }

        [DataMember(Name = "token_type")]
        public string TokenType { get; set; }

        [DataMember(Name = "id_token")]
        public string IdToken { get; set; }

        [DataMember(Name = "refresh_token")]
        public string RefreshToken { get; set; }

        /// <summary>
        /// The callers shown test AccessToken for blankness and do not read these error fields.
        /// </summary>
        [DataMember(Name = "error")]
        public string Error { get; set; }

        [DataMember(Name = "error_description")]
        public string ErrorDescription { get; set; }
    }
}
