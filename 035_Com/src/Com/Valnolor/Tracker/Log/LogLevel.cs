using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker.Log
{
	/// <summary>
	/// The tracker's log verbosity (a Java enum, so a peer); ITrackerApi.SetLogLevel takes it.
	/// </summary>
	[global::Android.Runtime.Register ("com/valnolor/tracker/log/LogLevel", DoNotGenerateAcw=true)]
	public sealed partial class LogLevel : global::Java.Lang.Enum
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valnolor/tracker/log/LogLevel", typeof (LogLevel));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
