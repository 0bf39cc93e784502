/*
 * Posts one DataRecord as a "swing" event to an HTTP ingest endpoint using Basic authentication.
 * Credentials and an optional URL override are read from environment variables on every upload,
 * with the constant URL as fallback. The reply is parsed as EventResponseData, and a failed
 * status, a missing success flag or any error text ends in an HttpRequestException.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CyleRa.Compete.DataRecording.Interfaces;
using CyleRa.Compete.DataRecording.Models;
using Newtonsoft.Json;

namespace CyleRa.Compete.DataRecording.Services
{
    public class MessageGatewayDataRecordUploader : IDataRecordUploader
    {
        /// <summary>
        /// Read from the environment on each access; an unset variable yields null, which the
        /// header builder interpolates as an empty string.
        /// </summary>
        private static string AuthUsername => Environment.GetEnvironmentVariable("CYLERA_INGEST_USERNAME");
        private static string AuthPassword => Environment.GetEnvironmentVariable("CYLERA_INGEST_PASSWORD");
        private const string EndpointUrl = "https://stage-api-gateway.example/api/v1/compete/ingest/webhook";

        public async Task UploadDataRecord(DataRecord dataRecord)
        {
            if (dataRecord == null)
            {
                throw new ArgumentNullException(nameof(dataRecord));
            }

            // CustomerId comes from the record's Id, which for records made by
            // TransientMemoryDataRecordsService is the signed-in user's Guid or that service's
            // guest Guid.
            var requestData = new EventRequestData() {
                EventTimestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                EventType = "swing",
                CustomerId = dataRecord.Identifier,
                DeviceId = "TBD",
                Parameters = dataRecord
            };

            HttpResponseMessage response;
            using (var client = new HttpClient(new sollanex.geofence.common.HttpLoggingHandler("d", null, -1, -1)))
            {
                string authHeaderValue = GetAuthorizationHeaderBasic(AuthUsername, AuthPassword);
                client.DefaultRequestHeaders.Add("Authorization", authHeaderValue);

                var content = new StringContent(JsonConvert.SerializeObject(requestData), Encoding.UTF8, "application/json");     // mediaType: "application/json"
                // Replacing the header drops the charset parameter that StringContent had set, so
                // the request declares plain application/json.
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

                Uri endpointUri = new Uri(Environment.GetEnvironmentVariable("CYLERA_INGEST_URL") ?? EndpointUrl, UriKind.Absolute);

                response = await client.PostAsync(endpointUri, content);
            }

            EventResponseData responseData = null;

            var responseText = await response.Content.ReadAsStringAsync();
            if (!String.IsNullOrEmpty(responseText))
            {
                responseData = JsonConvert.DeserializeObject<EventResponseData>(responseText);
            }

            // A 2xx status alone is not enough: the body must also parse to a result with success
            // true and no error.
            if (!response.IsSuccessStatusCode || (responseData?.Success != true) || (responseData?.Error != null))
            {
                string errorText = ((responseData?.Error != null) ? "\n" + responseData.Error : String.Empty);
                // Trim drops the trailing space when there is no error text, so a 200 reply with
                // success false gives "200 - Request did not complete successfully".
                throw new HttpRequestException($"{(int)response.StatusCode} - Request did not complete successfully {errorText}".Trim());
            }
        }

        /// <summary>
        /// Builds an HTTP Basic value: "user:pass" is ASCII-encoded, so non-ASCII characters become
        /// '?', then Base64-encoded and prefixed with "Basic ".
        /// </summary>
        private string GetAuthorizationHeaderBasic(string username, string password)
        {
            var authenticationString = $"{username}:{password}";
            var base64EncodedAuthenticationString = Convert.ToBase64String(Encoding.ASCII.GetBytes(authenticationString));
            return "Basic " + base64EncodedAuthenticationString;
        }
    }
}
