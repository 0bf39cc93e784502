/*
 * Abstract managed peer for a Java class with two abstract methods, Name and Attributes. Each is
 * tied by its Java name and JNI signature, so a subclass override answers the Java call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	/// <summary>
	/// The base of every event the SDK tracks: a name and its attributes, which each event kind supplies.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/Event", DoNotGenerateAcw=true)]
	public abstract partial class Event : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/Event", typeof (Event));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Protected, so only subclasses wrap an existing Java reference through it.
		/// </summary>
		protected Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Bound to the Java method attributes(), which returns a java.util.Map; here it is a
		/// string-keyed dictionary, and the nullable return allows a null map.
		/// </summary>
		[global::Android.Runtime.Register ("attributes", "()Ljava/util/Map;", "GetAttributesHandler")]
		public abstract global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Attributes ();

		/// <summary>
		/// Bound to the Java method name(), which returns a String that may be null.
		/// </summary>
		[global::Android.Runtime.Register ("name", "()Ljava/lang/String;", "GetNameHandler")]
		public abstract string? Name ();
	}
}
