/*
 * Wraps the Java FavoriteCatalogEvent class, a subclass of CatalogEvent. It carries only JNI
 * plumbing: a member cache, the class handle, threshold values and a constructor that wraps an
 * existing Java reference.
 */
using Android.Runtime;
#pragma warning disable CA1416, CA1422
using Com.Salesforce.Marketingcloud.Mellevex.Components.Events;
#pragma warning restore CA1416, CA1422
#pragma warning disable CA1416, CA1422
#pragma warning disable CA1416, CA1422

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='FavoriteCatalogEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent", DoNotGenerateAcw=true)]
	public sealed partial class FavoriteCatalogEvent : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogEvent {

		/// <summary>
		/// _members is keyed to this subclass's own Java class, so its lookups are not shared with
		/// CatalogEvent's cache.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent", typeof (FavoriteCatalogEvent));

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// No public constructor is declared here. Instances come from wrapping a Java reference,
		/// with transfer deciding whether this wrapper owns it.
		/// </summary>
		internal FavoriteCatalogEvent (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
#pragma warning restore CA1416, CA1422
#pragma warning restore CA1416, CA1422
