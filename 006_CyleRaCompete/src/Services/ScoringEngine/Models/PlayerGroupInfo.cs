/*
 * Group details with selection and count limits. GroupName is not stored: it is computed by the
 * GetGroupName extension on every read.
 */
using CyleRa.Compete.Services.ScoringEngine.Util;

namespace CyleRa.Compete.Services.ScoringEngine.Models
{
	public class PlayerGroupInfo
	{
		public long GroupId { get; set; }
		public string GroupName => this.GetGroupName();
		public bool IsOwnerGroup { get; set; }
		public int MaxPlayerSelection { get; set; }
		public int MaxPlayerCount { get; set; }
	}
}
