using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Achievements.Interfaces;
using CyleRa.Compete.Achievements.Model;

namespace CyleRa.Compete.Achievements.Services
{
    /// <summary>
    /// Achievements stand in no backend yet, so no golfer has unlocked any: every page is empty.
    /// </summary>
    public class MockedAchievementService : IAchievementService
    {
        public Task<IList<Achievement>> GetAchivementsByUser(long profileId, int offset, int limit)
        {
            return Task.FromResult<IList<Achievement>>(new List<Achievement>());
        }
    }
}
