/*
 * Reports exceptions with optional extra text and builds the platform HTTP message handler, which
 * decompresses GZip and Deflate by default.
 */
using System;
using System.Net;
using System.Net.Http;

namespace CyleRa.Compete.Util
{
    public interface IDeviceReportingUtil
    {
        void ReportException(Exception ex, string extraMessage = "");

        HttpMessageHandler GetPlatformMessageHandler(DecompressionMethods methods =
            DecompressionMethods.GZip | DecompressionMethods.Deflate);
    }
}
