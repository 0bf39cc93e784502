/*
 * Row model that carries a section title for the invite list.
 */
using CyleRa.Compete.Base.Models;
using System;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class InviteFriendHeaderItem : ViewItem
    {
        public String Title { set; get; }
    }
}
