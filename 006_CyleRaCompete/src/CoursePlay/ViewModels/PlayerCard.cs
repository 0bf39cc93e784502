/*
 * Holds one player's scorecard values for display and orders cards for a leaderboard through
 * CompareTo, where a card that compares lower sorts first. Ties fall through earnings, then stages
 * won, then points, then net strokes.
 */
using System;
using System.Collections.Generic;
using Golf.Abstractions.Models.Money;
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
	public class PlayerCard: IComparable<PlayerCard>
	{
		public string Name { get; set; }
		public string PlayerInitials { get; set; }
		public string ProfileImageUri { get; set; }

		public virtual bool ShowEarnings { get; set; } // Implementing child classes will need to decide if this is a field or property
        public Money TotalEarnings { get; set; }

		public int TotalPoints { get; set; }

		public short NetStrokes { get; set; }
        public short GrossStrokes { get; set; }
        
		public Guid PlayerID { get; set; }

		public IList<GameChallenge> GameStagesWon { get; set; }

        #region IComparable<PlayerCard> Members

        /// <summary>
        /// Higher earnings, more stages won and more points sort first, while fewer net strokes
        /// sort first. A null card sorts after any card. For example, earnings of 12.50 against
        /// 10.00 give (10.00 - 12.50) * 100 = -250, so this card comes first.
        /// </summary>
        public virtual int CompareTo(PlayerCard obj)
		{
            if (obj == null)
			{
				return -1;
			}

			if (this.TotalEarnings != obj.TotalEarnings)
			{
                return (int)((obj.TotalEarnings.Amount - this.TotalEarnings.Amount) * 100); // Money Comparison
			}

			// A null GameStagesWon list counts as zero stages on either side.
			if ((obj.GameStagesWon?.Count ?? 0) != (GameStagesWon?.Count ?? 0))
			{
				return ((obj.GameStagesWon?.Count ?? 0) - (GameStagesWon?.Count ?? 0)); // GameStagesWon Comparison
			}

			if (obj.TotalPoints != this.TotalPoints)
			{
				return (obj.TotalPoints - this.TotalPoints); // TotalPoints Comparison	
			}

			return ((this.NetStrokes - obj.NetStrokes) * 100); // NetStroke Comparison
		}
        #endregion


	}
}
