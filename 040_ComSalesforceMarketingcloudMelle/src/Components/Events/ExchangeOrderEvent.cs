/*
 * Wraps the Java ExchangeOrderEvent class, a subclass of OrderEvent. It carries only JNI plumbing:
 * a member cache, the class handle, threshold values and a constructor that wraps an existing Java
 * reference.
 */
using Android.Runtime;
#pragma warning disable CA1416, CA1422
using Com.Salesforce.Marketingcloud.Mellevex.Components.Events;
#pragma warning restore CA1416, CA1422
#pragma warning disable CA1416, CA1422
#pragma warning disable CA1416, CA1422

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='ExchangeOrderEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/ExchangeOrderEvent", DoNotGenerateAcw=true)]
	public sealed partial class ExchangeOrderEvent : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.OrderEvent {

		/// <summary>
		/// _members is keyed to this subclass's own Java class, so its lookups are not shared with
		/// OrderEvent's cache.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/ExchangeOrderEvent", typeof (ExchangeOrderEvent));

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
		internal ExchangeOrderEvent (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
#pragma warning restore CA1416, CA1422
#pragma warning restore CA1416, CA1422
