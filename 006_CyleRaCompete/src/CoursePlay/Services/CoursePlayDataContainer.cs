/*
 * Course-play data container that hands its data policy to the base container service and adds
 * nothing further.
 */
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Services.DataContainer.Services;

namespace CyleRa.Compete.CoursePlay.Services
{
    public class CoursePlayDataContainer : DataContainerService, ICoursePlayDataContainer
    {
        public CoursePlayDataContainer(DataPolicy dataPolicy) : base(dataPolicy)
        {
        }
    }
}
