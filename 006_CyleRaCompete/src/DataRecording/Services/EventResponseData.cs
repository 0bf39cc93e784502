/*
 * Reply from the ingest endpoint. Newtonsoft turns a JSON object under "result" into a JObject,
 * and any other shape leaves Error null and Success false.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;

namespace CyleRa.Compete.DataRecording.Services;

[DataContract]
public class EventResponseData
{
    [DataMember(Name = "result")]
    public object Result;

    public string Error { get => (Result as JObject)?.GetValue("error")?.ToObject<string>(); }
    public bool Success { get => (Result as JObject)?.GetValue("success")?.ToObject<bool>() ?? false; }
}
