/*
 * Adds to Event a nested peer for a Java enum. No constants are bound here, so the only values are
 * those Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	public abstract partial class Event
	{
		/// <summary>
		/// The category an engagement event is filed under (a Java enum, so a peer).
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/Event$Category", DoNotGenerateAcw=true)]
		public sealed partial class Category : global::Java.Lang.Enum
		{
			/// <summary>
			/// The Java name uses $ because that is how JNI spells a nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/Event$Category", typeof (Category));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Internal constructor, so no code outside this assembly can make a constant.
			/// </summary>
			internal Category (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
