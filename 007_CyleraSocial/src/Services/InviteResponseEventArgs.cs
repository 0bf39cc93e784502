/*
 * Event data carrying the reservation invite that a response concerns; the parameterless
 * constructor leaves InviteDetail null.
 */
using System;
using Cylera.Social.Model;

namespace Cylera.Social.Services
{
	public class InviteResponseEventArgs : EventArgs
	{
		public ReservationInviteDetail InviteDetail { get; }

		public InviteResponseEventArgs() { }

		public InviteResponseEventArgs( ReservationInviteDetail inviteDetail ) 
		{
			InviteDetail = inviteDetail;
		}
	}
}
