/*
 * Wraps in-app message objects the Java SDK creates, so managed code can hold and pass them back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages.Iam
{
	/// <summary>
	/// An in-app message the SDK hands to the in-app manager's listeners and methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage", DoNotGenerateAcw=true)]
	public sealed partial class InAppMessage : global::Java.Lang.Object
	{
		/// <summary>
		/// Looked up by the registered Java class name and shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage", typeof (InAppMessage));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Only the binding runtime wraps a reference; the ownership flag says how the handle is
		/// held.
		/// </summary>
		internal InAppMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
