/*
 * Sealed managed peer for one Java catalog event. It declares no members of its own and inherits
 * all it offers from CatalogEvent.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	/// <summary>
	/// A catalog event Java hands back from CatalogEvent's factories; it wraps existing Java objects only.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent", DoNotGenerateAcw=true)]
	public sealed partial class ViewCatalogDetailEvent : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogEvent
	{
		/// <summary>
		/// Ties the peer to its own Java class for JNI member lookups, independent of the base
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent", typeof (ViewCatalogDetailEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal constructor, so outside code cannot turn a raw handle into this type.
		/// </summary>
		internal ViewCatalogDetailEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
