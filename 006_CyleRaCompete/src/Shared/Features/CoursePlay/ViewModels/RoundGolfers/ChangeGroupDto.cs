namespace Shared.Features.CoursePlay.ViewModels.RoundGolfers
{
    /// <summary>
    /// One tee group as the change-group picker lists it for a golfer.
    /// </summary>
    public class ChangeGroupDto
    {
        /// <summary>
        /// True for the group the golfer plays in now.
        /// </summary>
        public bool CurrentGroup { get; set; }

        public string GroupName { get; set; }

        public string NumberOfPlayersText { get; set; }
    }
}
