using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Error reporting without a crash-reporting SDK (errors go to the trace log) and the HTTP
    /// handler the API clients send through.
    /// </summary>
    public class DeviceReportingUtil : IDeviceReportingUtil
    {
        public void ReportException(Exception ex, string extraMessage = "")
        {
            Trace.WriteLine($"reported exception: {extraMessage} {ex}");
        }

        public HttpMessageHandler GetPlatformMessageHandler(DecompressionMethods methods = DecompressionMethods.GZip | DecompressionMethods.Deflate)
        {
            return new HttpClientHandler { AutomaticDecompression = methods };
        }
    }
}
