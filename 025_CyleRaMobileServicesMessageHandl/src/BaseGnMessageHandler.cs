/*
 * Sets up an HTTP client handler whose only setting is automatic response decompression. Passing
 * true turns on both GZip and Deflate, while false or no argument leaves decompression off.
 */
using System.Net;
using System.Net.Http;


namespace CyleRa.Mobile.Services.MessageHandler.Refit
{
    public class BaseGnMessageHandler : HttpClientHandler
    {
        public BaseGnMessageHandler(bool enableGzip)
            : this(enableGzip ? DecompressionMethods.GZip | DecompressionMethods.Deflate : DecompressionMethods.None)
        {
        }

        public BaseGnMessageHandler(DecompressionMethods automaticDecompression = DecompressionMethods.None)
        {
            AutomaticDecompression = automaticDecompression;
        }
    }
}
