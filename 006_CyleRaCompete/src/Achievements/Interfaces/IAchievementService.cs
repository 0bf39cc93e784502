using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Achievements.Model;

namespace CyleRa.Compete.Achievements.Interfaces
{
    /// <summary>
    ///  Provide the methods to get the achievements for an user.
    /// </summary>
    public interface IAchievementService
    {
        /// <summary>
        /// Offset and limit page the results; offset counts from zero.
        /// </summary>
        Task<IList<Achievement>> GetAchivementsByUser(long profileId, int offset, int limit);
    }
}
