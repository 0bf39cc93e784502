/*
 * Adds an average-score range check to the shared profile validation service.
 */
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.ProfileScreen.Util;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
  public class SocialProfileValidationService : BaseProfileValidationService
  {
    public SocialProfileValidationService(IObscenityFilterService obscenityFilterService) : base(obscenityFilterService)
    {
    }

    public virtual bool IsAverageScoreValid(float? averageScore, bool isRequired = true)
    {
      // A missing score passes only when it is not required. A present score must lie within the
      // configured minimum and maximum, both inclusive.
      if (averageScore == null)
        return !isRequired;

      float score = averageScore.Value;
      return (score >= ResourceUtil.AverageScoreMinValue && score <= ResourceUtil.AverageScoreMaxValue);
    }
  }
}
