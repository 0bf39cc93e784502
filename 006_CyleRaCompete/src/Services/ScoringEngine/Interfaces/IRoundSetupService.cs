/*
 * Holds the choices made while setting up a round: competition, course, tee marker, handicap
 * settings, guest golfers, side game templates, challenges and round type. It also validates and
 * resets those choices.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.Services.ScoringEngine.Interfaces
{
    public interface IRoundSetupService
    {
        /// <summary>
        /// PlayerGroupsInfo has only a getter, unlike the other selections, which are all settable.
        /// </summary>
        IList<PlayerGroupInfo> PlayerGroupsInfo { get; }
        CompetitionDetail SelectedCompetition { get; set; }
        GolfCourse SelectedGolfCourse { get; set; }
        TeeMarker SelectedMarker { get; set; }
        int HandicapPercentage { get; set; }
        decimal ManualHandicap { get; set; }

        bool HasLinkedHandicap { get; set; }

        IList<PlayerGroup> GuestGolfers { get; set; }
        IList<SideGameTemplateVariantSummary> SideGameTemplates { get; set; }
        IList<SideGameTemplateVariantItem> SideGameTemplateItems { get; set; }
        IList<ChallengeConfigurationBase> SideGameChallenges { get; set; }

        RoundType RoundType { get; set; }

        /// <summary>
        /// ValidateRoundSetup returns nothing, so a failed check cannot show up as a return value.
        /// </summary>
        int GetRoundSetupToken();
        void ValidateRoundSetup();
        void ResetRoundSetup();
        /// <summary>
        /// groups defaults to null, so callers may validate without passing a list.
        /// </summary>
        Task<bool> ValidateGolfersGroupAsync(IList<PlayerGroup> groups = null);
    }
}
