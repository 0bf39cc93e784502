/*
 * Builds an HTTP Basic header by UTF-8 encoding "username:password" and Base64-encoding it, e.g.
 * "a" and "b" give "Basic YTpi".
 */
using System.Net.Http.Headers;

namespace CyleRa.Compete.Util
{
    public class AuthorizationUtil
    {
        public static AuthenticationHeaderValue GetBasicAuthorizationHeader(string username, string password)
        {
            string scheme = "Basic";
            string credentials = username + ":" + password;
            var credentialBytes =
                System.Text.Encoding.UTF8.GetBytes(credentials);
            string credentialValue =
                System.Convert.ToBase64String(credentialBytes);
            return new AuthenticationHeaderValue(scheme, credentialValue);
        }
    }
}
