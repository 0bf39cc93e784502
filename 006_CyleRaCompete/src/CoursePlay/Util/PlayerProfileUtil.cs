/*
 * Builds a player's display name from the first and last name, passing nulls through when the
 * profile is null.
 */
using CyleRa.Compete.Util;
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.CoursePlay.Util;

public static class PlayerProfileUtil
{
    public static string GetName(this PlayerProfile playerProfile)
    {
        return CommonTextUtil.GetName(playerProfile?.FirstName, playerProfile?.LastName);
    }
}
