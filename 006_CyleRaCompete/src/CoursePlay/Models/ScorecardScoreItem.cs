/*
 * One player's score cell for one hole. Gross, net and Stableford values and their images come
 * from the hole score, with 0 or ScoreImage.None used when there is no data. The three subclasses
 * add no members and only mark the null, out/in and total cells by type.
 */
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
	public class ScorecardScoreItem : CyleRa.Compete.Base.Models.ViewItem<HoleScore>
	{
		// Properties

		public int? PlayerRoundId { get; set; }
		
		// Map
		
		public bool IsNext { get; set; }
		
		public bool IsSelected { get; set; }
		
		// Score
		
		public int HoleNumber => Data?.HoleNumber ?? 0;
		
		/// <summary>
		/// A hole counts as scored only when its gross score is above zero, so a missing or zero
		/// gross score gives false. This flag is passed to the net and Stableford formatting below.
		/// </summary>
		public bool HasScore => (Data?.GrossScore ?? 0) > 0;
		
		public bool IsReadonly { get; set; } = true;
		
		public bool IsEditable { get; set; }
		
		public bool AppearsEditable => IsReadonly || IsEditable;
		
		// Stroke Adjustment

		public int StrokeAjustments => Data?.StrokeAdjustment ?? 0;
		
		// Gross Score

		public string GrossScoreText =>  (Data?.GrossScore).GetStringValue();

		public ScoreImage GrossScoreImage => Data?.GrossScoreImage ?? ScoreImage.None;
		
		// Net Score

		public string NetScoreText => (Data?.NetScore).GetStringValue(HasScore);

		public ScoreImage NetScoreImage => Data?.NetScoreImage ?? ScoreImage.None;
		
		// Stableford Score
		
		public string StablefordScoreText => (Data?.PointsScore).GetStringValue(HasScore);
	}

	public class ScorecareNullScoreItem : ScorecardScoreItem {}

	public class ScorecardScoreOutInItem : ScorecardScoreItem {}

	public class ScorecardScoreTotalItem : ScorecardScoreItem { }
}
