/*
 * Lets .NET code read the Java class's static TAG string. Each Tag read goes through the shared
 * _members lookup into the Java class's static fields. The internal constructor means no type
 * outside this assembly can derive from it.
 */
using System;
using System.Text;
using Java.Interop;

using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Messages.Inbox {
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager' type. This class will be removed in a future release.")]
	public abstract class InboxMessageManager : global::Java.Lang.Object {
		internal InboxMessageManager ()
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/class[@name='InboxMessageManager']/field[@name='TAG']"
		[Register ("TAG")]
		[global::System.Obsolete ("Use 'Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager.Tag'. This class will be removed in a future release.")]
		public static string Tag {
			get {
				// Each read fetches the static field again over JNI. TransferLocalRef lets
				// GetString release the local reference once it has built the .NET string.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("TAG.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", typeof (InboxMessageManager));
	}
}
