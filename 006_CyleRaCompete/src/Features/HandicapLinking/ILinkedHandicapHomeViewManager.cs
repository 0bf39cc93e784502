using System.Collections.Generic;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;

namespace CyleRa.Compete.Features.HandicapLinking
{
    /// <summary>
    /// The linked handicap home (<see cref="LinkedHandicapHomeViewModel"/>).
    /// </summary>
    public interface ILinkedHandicapHomeViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// Shows the action tiles.
        /// </summary>
        void LoadItems(List<LinkedHandicapHomeItem> items);

        /// <summary>
        /// Shows the golfer; every value is null (the image URL empty) when no golfer is linked.
        /// </summary>
        void ReloadUI(AccessGolfer accessGolfer, GolferDetail golferDetail, string userImageUrl, HandicapHistory history);

        void ShowStartRound();
    }
}
