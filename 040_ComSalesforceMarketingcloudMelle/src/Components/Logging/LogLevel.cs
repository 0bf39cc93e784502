/*
 * Sealed peer for a Java enum. No constants are bound here, so its values are only those that Java
 * returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Logging
{
	/// <summary>
	/// The level of a log entry (a Java enum, so a peer).
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/logging/LogLevel", DoNotGenerateAcw=true)]
	public sealed partial class LogLevel : global::Java.Lang.Enum
	{
		/// <summary>
		/// Ties this peer to its Java enum class for JNI lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/logging/LogLevel", typeof (LogLevel));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Internal, so outside code cannot make a level itself.
		/// </summary>
		internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
