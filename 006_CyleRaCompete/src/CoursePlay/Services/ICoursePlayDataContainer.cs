using CyleRa.Compete.Services.DataContainer.Interfaces;

namespace CyleRa.Compete.CoursePlay.Services
{
    /// <summary>
    /// The data container that course-play screens share to pass the selected course, tees and
    /// round between them.
    /// </summary>
    public interface ICoursePlayDataContainer : IDataContainer
    {
    }
}
