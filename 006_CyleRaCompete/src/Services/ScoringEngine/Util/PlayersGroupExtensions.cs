/*
 * Produces display names for player groups. A group's own non-blank name is used; otherwise a name
 * is built from its numeric id through the scorecard group name resource.
 */
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Services.ScoringEngine.Util;

public static class PlayersGroupExtensions
{
	#region GroupPlayersScorecard (+ GroupName)
	public static string GetGroupName(this GroupPlayersScorecard group)
	{
		return !string.IsNullOrWhiteSpace(group.GroupName) ? group.GroupName : GetGroupNameById(group.GroupId);
	}

	public static string GetGroupName(this PlayerGroupInfo group)
	{
		return !string.IsNullOrWhiteSpace(group.GroupName) ? group.GroupName : GetGroupNameById(group.GroupId);
	}

	public static string GetGroupNameById(long id)
	{
		try
		{
			var numbers = new[] { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine" };
			// The word is taken from index id + 1. An id below -1 or above 8 falls outside the
			// array, and so does any failure in string.Format; either way it lands in the catch
			// and gives "Group".
			return string.Format(TextResource.ScorecardGroupName, numbers[id + 1]);
		}
		catch
		{
			return "Group";
		}
	}
	#endregion
}
