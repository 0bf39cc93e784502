/*
 * Invite list row describing a person by customer id, with display fields for image link, full
 * name, address, handicap text and course, plus an action for showing the profile.
 */
using System;

namespace CyleRa.Compete.Features.Competitions.Models
{
    public class InvitedFriendItem : BaseInviteItem
    {
        public string CustomerId { get; set; }

        public string ImageUrl { get; set; }

        public string FullName { get; set; }

        public string Address { get; set; }

        public string Hcp { get; set; }

        public Action ShowProfileAction { get; set; }

        public string CourseName { get; set; }
    }
}
