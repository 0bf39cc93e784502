/*
 * View item that only wraps a settable list of SetupChallengeItem entries for display together.
 */
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Base.Models;
using System.Collections.Generic;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class SetupChallengeInvitesItem : ViewItem
    {
        public IList<SetupChallengeItem> ChallengeItems { get; set; }
    }
}
