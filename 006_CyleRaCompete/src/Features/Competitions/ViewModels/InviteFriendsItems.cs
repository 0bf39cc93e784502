/*
 * Row models for the invite list. InviteItem holds the selection and status flags that email rows
 * and friend rows share, and its two subclasses add their own display data. The other classes are
 * rows with no data of their own.
 */
using CyleRa.Compete.Base.Models;
using System;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class AddInviteByEmailItem : ViewItem
    {
        public String Title { set; get; }
    }

    public class InviteItem : ViewItem
    {
        public Boolean IsOnInviteList { set; get; }

        public Boolean IsInvited { set; get; }

        public Boolean IsJoined { set; get; }
    }

    public class InviteEmailItem : InviteItem
    {
        public String Email { set; get; }
        /// <summary>
        /// This is separate from Click. The view model sets it to toggle the email's selection,
        /// while Click opens the view for modifying the email.
        /// </summary>
        public Action ModifyAction { set; get; }
    }

    public class InviteFriendItem : InviteItem
    {
        public String CustomerId { set; get; }
        public String ImageUrl { set; get; }
        public String Initials { set; get; }
        public String FullName { set; get; }
        public String Address { set; get; }
        public String InviteBtnTitle { set; get; }
        /// <summary>
        /// The setter is internal, so only code in the same assembly, such as the view model's row
        /// builder, can set the declined state.
        /// </summary>
        public Boolean IsDeclined { internal set; get; }
    }

    public class ViewItemMore : ViewItem
    {
    }

    public class BaseJoinCompItem: ViewItem
    {

    }
}
