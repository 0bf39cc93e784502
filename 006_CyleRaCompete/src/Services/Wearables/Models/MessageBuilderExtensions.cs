/*
 * Gives a null-tolerant form of ConfigureResponse, so one builder chain can produce either a reply
 * or a fresh message.
 */
namespace CyleRa.Compete.Services.Wearables.Models
{
    /// <summary>
    /// Extension methods for configuring message builders.
    /// </summary>
    public static class MessageBuilderExtensions
    {
        public static Message.Builder TryConfigureResponse(this Message.Builder builder, Message request)
        {
            // With no request the builder is left unchanged, instead of ConfigureResponse throwing
            // ArgumentNullException.
            if (request != null)
            {
                builder.ConfigureResponse(request);
            }

            return builder;
        }
    }
}
