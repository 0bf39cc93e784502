using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	/// <summary>
	/// An order an OrderEvent carries; managed code receives it from Java and passes it back.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/Order", DoNotGenerateAcw=true)]
	public sealed partial class Order : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/Order", typeof (Order));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal Order (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
