using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Util;
using System;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    /// <summary>
    /// ViewModel for the RoundScorecardPlayer Screen/View
    /// </summary>
    public class RoundScorecardPlayerViewModel : RoundScorecardViewModel
    {

        /// <summary>
        /// The reference to the child view manager.
        /// </summary>
        protected IRoundScorecardPlayerViewManager PlayerViewManager { get; }

        /// <summary>
        /// The player's position formatted from the player info model.
        /// </summary>
        public string PositionText => PlayerViewManager.PlayerInfo?.Position.ToString() ?? TextResource.ValuePlaceholder;

        /// <summary>
        /// The player's to par status formatted from the player info model.
        /// </summary>
        public string ToParText => ScorecardUtil.GetToParText(PlayerViewManager?.PlayerInfo?.ToPar);

        /// <summary>
        /// The player's thru text formatted from the player info model.
        /// </summary>
        public string ThruText => PlayerViewManager.PlayerInfo?.Thru ?? TextResource.ValuePlaceholder;

        /// <summary>
        /// The player's total score formatted from the player info model.
        /// </summary>
        public string TotalText => PlayerViewManager.PlayerInfo?.Total ?? TextResource.ValuePlaceholder;


        /// <summary>
        /// Initialize a new RoundScorecardPlayer ViewModel.
        /// </summary>
        /// <param name="viewManager">The view manager statically typed to this child view model.</param>
        /// <param name="profileService">Profile Service</param>
        public RoundScorecardPlayerViewModel(IRoundScorecardPlayerViewManager viewManager, ICustomerProfileService profileService) : base(viewManager, profileService)
        {
            // Kept as the derived interface so the player info properties below can read from it
            // without casting the base view manager.
            PlayerViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
        }

    }
}
