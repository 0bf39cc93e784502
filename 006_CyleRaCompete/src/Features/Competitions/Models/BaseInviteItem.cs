/*
 * Shared base for invite list rows, carrying initials text and a flag for showing a more-options
 * control.
 */
using CyleRa.Compete.Base.Models;

namespace CyleRa.Compete.Features.Competitions.Models
{
    public class BaseInviteItem : ViewItem
    {
        public string Initials { get; set; }

        public bool ShowMoreOption { get; set; }
    }
}
