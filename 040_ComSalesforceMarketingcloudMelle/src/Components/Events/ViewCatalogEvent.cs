/*
 * Sealed managed peer for one Java catalog event with no members of its own; it exposes only what
 * CatalogEvent has.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	/// <summary>
	/// A catalog event Java hands back from CatalogEvent's factories; it wraps existing Java objects only.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent", DoNotGenerateAcw=true)]
	public sealed partial class ViewCatalogEvent : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogEvent
	{
		/// <summary>
		/// Member lookups go to this type's own Java class, not to the base class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent", typeof (ViewCatalogEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so instances come only from Java and are never created by outside code.
		/// </summary>
		internal ViewCatalogEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
