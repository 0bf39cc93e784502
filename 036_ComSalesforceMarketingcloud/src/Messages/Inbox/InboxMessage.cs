using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages.Inbox
{
	/// <summary>
	/// One inbox message; the inbox manager lists them and takes them back to mark or delete.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessage", DoNotGenerateAcw=true)]
	public partial class InboxMessage : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessage", typeof (InboxMessage));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected InboxMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
