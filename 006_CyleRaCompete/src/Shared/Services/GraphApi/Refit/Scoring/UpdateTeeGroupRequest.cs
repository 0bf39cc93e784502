using System;

namespace Shared.Services.GraphApi.Refit.Scoring
{
    /// <summary>
    /// Body of the tee group update: the group's new name, size and tee time.
    /// </summary>
    public class UpdateTeeGroupRequest
    {
        public string TeeGroupName { get; set; }

        public int MaxPlayerCount { get; set; }

        public DateTime TeeOffTimeUtc { get; set; }
    }
}
