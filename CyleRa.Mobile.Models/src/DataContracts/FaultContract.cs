using CyleRa.Mobile.Models.WebFaults;

namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// The error body the web services send with a failed request, e.g. {"ErrorCode":10,"Message":"..."}.
    /// </summary>
    public class FaultContract
    {
        public ErrorCode ErrorCode { get; set; }
        public string Message { get; set; }
    }
}
