using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Compete.Services.Competitions.Interfaces
{
	/// <summary>
	/// Interface to interact with the CompetitionSetupService in the Application. </summary>
	/// @See <see cref="CyleRa.Compete.Services.Competitions.CompetitionSetupService"/>
	public interface ICompetitionSetupService
	{
		/// <summary>
		/// The Competition creation configuration. </summary>
		CreateSimpleCompetitionRequest Configuration { get; }
		
		/// <summary>
		/// Golf Courses that the CompetitionSetupService has selected for this <see cref="Configuration"/>. </summary>
		IList<GolfCourse> SelectedGolfCourses { get; set; }
		
		/// <summary>
		/// The <see cref="CompetitionVisibility"/> property currently selected. </summary>
		CompetitionVisibility SelectedVisibility { get; set; }
		
		/// <summary>
		/// The currently selected <see cref="GameFormat"/>. </summary>
		GameFormat SelectedGameFormat { get; set; }
		
		/// <summary>
		/// Denotes whether advanced settings should be shown for the <see cref="Configuration"/>. </summary>
		bool ShowAdvancedSettings { get; set; }

		/// <summary>
		/// Collects the supported <see cref="PaymentType"/>s from the Application. </summary>
		/// <returns> A list of the current <see cref="PaymentType"/>(s). </returns>
		Task<IList<PaymentType>> GetSupportedPaymentTypes();
		
		/// <summary>
		/// Collects the supported <see cref="GameFormat"/>s from the Application. </summary>
		/// <returns> A list of the current <see cref="GameFormat"/>(s). </returns>
		Task<IList<GameFormat>> GetSupportedGameFormats();

		/// <summary>
		/// Coordinates the creation, if available, of a <see cref="CompetitionDetail"/> based on the <see cref="Configuration"/>. </summary>
		/// <returns> The newly created <see cref="CompetitionDetail"/>. </returns>
		Task<CompetitionDetail> CreateCompetition();
		
		/// <summary>
		/// Checks that the <see cref="Configuration"/> has all the required fields. </summary>
		/// <param name="courseSelected"> Denotes whether at least one <see cref="GolfCourse"/> has been selected for the competition. </param>
		/// <returns> A <see cref="String"/> describing what fields are not assigned, if any. </returns>
		Task<string> ValidateCompetitionSetup(bool courseSelected);
		
		/// <summary>
		/// Resets the properties in the <see cref="Configuration"/>. </summary>
		void ResetCompetitionSetup();
		
		/// <summary>
		/// Resets the <see cref="CompetitionCourse"/>s in the <see cref="Configuration"/>. </summary>
		Task ResetGolfCourse();

		/// <summary>
		/// Resets the <see cref="TeeMarker"/> available for the selected <see cref="GolfCourse"/> competitions. </summary>
		void ResetCompetitionTeeMarkers();
	}
}
