using System;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// The device's location could not be verified as at the course; when the check itself failed,
    /// the cause is the inner exception.
    /// </summary>
    public class LocationVerifyException : Exception
    {
        public LocationVerifyException()
        {
        }

        public LocationVerifyException(Exception innerException) : base(innerException?.Message, innerException)
        {
        }
    }
}
