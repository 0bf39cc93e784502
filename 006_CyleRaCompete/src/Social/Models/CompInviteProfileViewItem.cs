/*
 * Adds a State text property to the customer profile view item used for competition invites.
 */
namespace CyleRa.Compete.Social.Models
{
    using Cylera.Social.Model;

    public class CompInviteProfileViewItem : CustomerProfileViewItem
    {
        public string State { get; set; }
    }
}
