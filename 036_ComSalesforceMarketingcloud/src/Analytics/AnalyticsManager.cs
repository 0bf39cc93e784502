/*
 * Wraps a Java class for .NET; its only public member reads the class's static TAG string, and the
 * type is marked obsolete in favour of IAnalyticsManager.
 */
using System;
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Analytics {
	[global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/analytics/AnalyticsManager", DoNotGenerateAcw=true)]
	[Obsolete ("Use the 'Com.Salesforce.Marketingcloud.Analytics.IAnalyticsManager' type. This class will be removed in a future release.")]
	public abstract class AnalyticsManager : global::Java.Lang.Object {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/analytics/AnalyticsManager", typeof (global::Com.Salesforce.Marketingcloud.Analytics.AnalyticsManager));

		/// <summary>
		/// Internal, so only this assembly can derive from the class.
		/// </summary>
		internal AnalyticsManager ()
		{
		}

		[global::Android.Runtime.RegisterAttribute ("TAG")]
		[Obsolete ("Use 'Com.Salesforce.Marketingcloud.Analytics.IAnalyticsManager.Tag'. This class will be removed in a future release.")]
		public static string? Tag {
			get {
				// Reads the Java field afresh on each access, copies it into a .NET string and
				// then releases the local reference.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("TAG.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
