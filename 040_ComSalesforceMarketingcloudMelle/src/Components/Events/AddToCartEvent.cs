/*
 * Managed view of a Java add-to-cart event. It adds no members to its CartEvent base and only
 * wraps objects that Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	/// <summary>
	/// A cart event Java hands back from CartEvent's factories; it wraps existing Java objects only.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent", DoNotGenerateAcw=true)]
	public sealed partial class AddToCartEvent : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CartEvent
	{
		/// <summary>
		/// Keyed to this subclass's own Java name, so member lookups resolve against AddToCartEvent
		/// rather than CartEvent.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent", typeof (AddToCartEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so only the binding runtime creates a wrapper.
		/// </summary>
		internal AddToCartEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
