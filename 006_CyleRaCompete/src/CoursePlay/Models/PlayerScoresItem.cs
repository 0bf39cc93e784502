/*
 * View item that summarizes a player's scorecard. Name and initials come from the scorecard's
 * player, ScorecardUtil formats the total, and the total image is always ScoreImage.None.
 */
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.Models
{
  public class PlayerScoresItem : CyleRa.Compete.Base.Models.ViewItem<PlayerScorecard>
  {
      public int ScoreTotal { get; set; }
        
      public string ScoreLabel { get; set; }

      public string UserPhotoUrl { get; set; }

      public string NameText => Data?.Player?.GetName();

      public string InitialsText => NameText?.Initials();

      public string ScoreTotalText => ScorecardUtil.GetStringValue(ScoreTotal, true);

      public ScoreImage ScoreTotalImage => ScoreImage.None;
  }
}
