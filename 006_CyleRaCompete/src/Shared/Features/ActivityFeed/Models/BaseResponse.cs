namespace Shared.Features.ActivityFeed.Models
{
    /// <summary>
    /// Outcome of an activity feed call; a failed call carries the server's message.
    /// </summary>
    public class BaseResponse
    {
        public bool IsSuccessful { get; set; }

        public string ErrorMessage { get; set; }
    }
}
