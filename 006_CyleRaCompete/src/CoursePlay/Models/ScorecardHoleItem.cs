/*
 * Scorecard header column for one hole. Number, par and handicap are read from the hole detail as
 * text and are null without data. The OUT, IN and TOT subclasses replace the number with that
 * label and return no handicap. They still read both par texts from whatever HoleDetail they are
 * given.
 */
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.Models
{
	public class ScorecardHoleItem : CyleRa.Compete.Base.Models.ViewItem<HoleDetail>
	{
		// Properties

		public virtual string HoleNumberText => Data?.HoleNumber.ToString();

		public virtual string HoleParText => Data?.HoleParLabel;

		public virtual string MaleParText => Data?.MaleHolePar.ToString();

		public virtual string FemaleParText => Data?.FemaleHolePar.ToString();

		public virtual string HoleHcpText => Data?.HoleHandicap.ToString();
	}

	public class ScorecardHoleOutItem : ScorecardHoleItem
	{
		public override string HoleNumberText => "OUT";

		public override string HoleHcpText => null;
	}

	public class ScorecardHoleInItem : ScorecardHoleItem
	{
		public override string HoleNumberText => "IN";

		public override string HoleHcpText => null;
	}

	public class ScorecardHoleTotalItem : ScorecardHoleItem
	{
		public override string HoleNumberText => "TOT";

		public override string HoleHcpText => null;
	}
}
