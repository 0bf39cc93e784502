/*
 * Sealed managed peer for one Java order event. It adds no members of its own, so everything it
 * offers comes from OrderEvent.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	/// <summary>
	/// An order event Java hands back from OrderEvent's factories; it wraps existing Java objects only.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CancelOrderEvent", DoNotGenerateAcw=true)]
	public sealed partial class CancelOrderEvent : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.OrderEvent
	{
		/// <summary>
		/// Lookups for this type resolve against its own Java class, not against OrderEvent's
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CancelOrderEvent", typeof (CancelOrderEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so code outside this assembly cannot make one from a raw handle.
		/// </summary>
		internal CancelOrderEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
