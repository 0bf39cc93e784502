/*
 * Sealed managed peer for one Java order event. It declares no members, so all it offers is
 * inherited from OrderEvent.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	/// <summary>
	/// An order event Java hands back from OrderEvent's factories; it wraps existing Java objects only.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent", DoNotGenerateAcw=true)]
	public sealed partial class PurchaseOrderEvent : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.OrderEvent
	{
		/// <summary>
		/// JNI lookups for this peer go to its own Java class, separate from the base event's
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent", typeof (PurchaseOrderEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so outside code cannot create one from a handle and only gets existing wrapped
		/// objects.
		/// </summary>
		internal PurchaseOrderEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
