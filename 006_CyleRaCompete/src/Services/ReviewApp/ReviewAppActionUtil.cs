/*
 * Maps each ReviewAppAction value to a fixed string key through an extension method; any value
 * without its own arm yields string.Empty.
 */
namespace CyleRa.Compete.Services.ReviewApp
{
	public static class ReviewAppActionUtil
	{
		public static string Key(this ReviewAppAction reviewApp)
		{
			return reviewApp switch
			{
				ReviewAppAction.GPSScoreTrackingRound => "GPSScoreTrackingRoundKey",
				ReviewAppAction.CompetitionScoreSubmission => "CompetitionScoreSubmissionKey",
				ReviewAppAction.CompetitionAward => "CompetitionAwardKey",
				_ => string.Empty
			};

		}
	}
}
