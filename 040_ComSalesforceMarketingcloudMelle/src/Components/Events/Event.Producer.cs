/*
 * Adds to Event a second nested peer for a Java enum. No constants or members are bound, so the
 * values come only from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	public abstract partial class Event
	{
		/// <summary>
		/// Who produced a custom event (a Java enum, so a peer).
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/Event$Producer", DoNotGenerateAcw=true)]
		public sealed partial class Producer : global::Java.Lang.Enum
		{
			/// <summary>
			/// Like Category, it names the nested class with $, the JNI form for an inner class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/Event$Producer", typeof (Producer));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Internal, so only this assembly wraps references of this enum.
			/// </summary>
			internal Producer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
