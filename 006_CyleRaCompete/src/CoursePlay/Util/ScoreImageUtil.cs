/*
 * Maps a score relative to par to the ScoreImage marker drawn for it: circles for under par,
 * squares for over par, and none at par.
 */
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.Util
{
    public static class ScoreImageUtil
    {
        /// <summary>
        /// At most one branch matches, so 0 keeps None. Example: -3 gives DoubleCircle, +1 gives
        /// Square, and +4 gives DoubleSquare.
        /// </summary>
        public static ScoreImage GetScoreImage(int toPar)
        {
            ScoreImage scoreImage = ScoreImage.None;
            if (toPar <= -2)
            {
                scoreImage = ScoreImage.DoubleCircle;
            }
            if (toPar == -1)
            {
                scoreImage = ScoreImage.Circle;
            }
            if (toPar == 1)
            {
                scoreImage = ScoreImage.Square;
            }
            if (toPar >= 2)
            {
                scoreImage = ScoreImage.DoubleSquare;
            }

            return scoreImage;
        }
    }
}
