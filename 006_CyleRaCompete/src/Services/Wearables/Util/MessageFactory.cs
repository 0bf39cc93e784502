/*
 * Turns raw JSON into a Message with the same settings used to write messages, so type-name
 * handling and the payload binder apply here too.
 */
using Newtonsoft.Json;
using CyleRa.Compete.Services.Wearables.Models;

namespace CyleRa.Compete.Services.Wearables.Util
{
    public static class MessageFactory
    {
        /// <summary>
        /// Attempt to parse an Message from a json string, returning the parsed
        /// command on success, or null if unable to interpret (malformed.)
        /// </summary>
        /// <returns>The json.</returns>
        /// <param name="jsonString">Json string.</param>
        public static Message FromJson(string jsonString)
        {
            try
            {
                // Malformed JSON, a null string and a rejected $type all throw, and all become
                // null below. An empty string gives null without throwing.
                return JsonConvert.DeserializeObject<Message>(jsonString, MessageExtensions.SerializerSettings);
            }
            catch
            {
                return null;
            }

        }
    }
}
