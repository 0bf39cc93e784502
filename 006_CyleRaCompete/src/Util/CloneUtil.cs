using Newtonsoft.Json;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Deep copies through a JSON round trip: only serializable members are copied.
    /// </summary>
    public static class CloneUtil
    {
        public static T CloneBySerialization<T>(T source)
        {
            if (source == null)
            {
                return default;
            }

            var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source, typeof(T), settings), settings);
        }
    }
}
