using System;

namespace CyleRa.Social.ViewModels.Friends
{
    /// <summary>
    /// The reservation has no place left for another invitee.
    /// </summary>
    public class IsFullException : Exception
    {
    }
}
