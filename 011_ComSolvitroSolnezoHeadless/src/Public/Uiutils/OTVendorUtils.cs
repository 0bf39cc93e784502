/*
 * Defines the Java ItemListener callback for OTVendorUtils in three managed forms. There is an
 * interface with OnItemClick, an invoker that calls onItemClick on an existing Java object, and an
 * implementor that Java calls to raise a C# EventHandler carrying ItemEventArgs. The
 * SelectAllButton event installs the implementor, and the invoker wraps listeners that arrive from
 * Java without a managed peer.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.App;
using Java.Util;
using Com.Solvitro.Solnezo.Headless.Public;
using Org.Json;

namespace Com.Solvitro.Solnezo.Headless.Public.Uiutils {
	public partial class OTVendorUtils {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.Uiutils']/interface[@name='OTVendorUtils.ItemListener']"
		[Register ("com/solvitro/solnezo/headless/Public/uiutils/OTVendorUtils$ItemListener", "", "Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils/IItemListenerInvoker")]
		public interface IItemListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// The connector points at the invoker's GetOnItemClick_Ljava_lang_String_ZHandler in
			/// the named assembly, which is how managed implementations receive Java onItemClick
			/// calls.
			/// </summary>
			[Register ("onItemClick", "(Ljava/lang/String;Z)V", "GetOnItemClick_Ljava_lang_String_ZHandler:Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils/IItemListenerInvoker, sydaren.solvitro.binding.android")]
			void OnItemClick (string? p0, bool p1);
		}

		/// <summary>
		/// DoNotGenerateAcw stops a Java class from being produced for the invoker, since it only
		/// wraps Java objects that already exist.
		/// </summary>
		[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Public/uiutils/OTVendorUtils$ItemListener", DoNotGenerateAcw=true)]
		internal class IItemListenerInvoker : global::Java.Lang.Object, IItemListener {
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/uiutils/OTVendorUtils$ItemListener", typeof (IItemListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			/// <summary>
			/// Returns the existing managed peer for the handle, or builds an invoker around it.
			/// </summary>
			public static IItemListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IItemListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects any handle whose object does not implement the Java ItemListener
				// interface. A wrong cast then fails here with a message naming the actual Java
				// class, not later at a method call.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solvitro.solnezo.headless.Public.uiutils.OTVendorUtils.ItemListener'.");
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Releases the global class reference once; zeroing it afterwards makes a second
				// Dispose skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IItemListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Looks up the object's concrete Java class and keeps it as a global reference,
				// since a local one would not outlive the current JNI frame. onItemClick is later
				// resolved against this class.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onItemClick_Ljava_lang_String_Z;
#pragma warning disable 0169
			static Delegate GetOnItemClick_Ljava_lang_String_ZHandler ()
			{
				if (cb_onItemClick_Ljava_lang_String_Z is null)
					cb_onItemClick_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnItemClick_Ljava_lang_String_Z);
				return cb_onItemClick_Ljava_lang_String_Z;
			}

			/// <summary>
			/// Here p0 has no !, so a null item key from Java is passed on as null.
			/// </summary>
			static void n_OnItemClick_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				var __this = global::Java.Lang.Object.GetObject<IItemListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnItemClick (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onItemClick_Ljava_lang_String_Z;
			public unsafe void OnItemClick (string? p0, bool p1)
			{
				// The method ID is resolved on first call and cached per invoker, and stays valid
				// as long as class_ref does.
				if (id_onItemClick_Ljava_lang_String_Z == IntPtr.Zero)
					id_onItemClick_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "onItemClick", "(Ljava/lang/String;Z)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onItemClick_Ljava_lang_String_Z, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Event args for the <see cref="T:Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.ItemListener" />.
		/// </summary>
		public class ItemEventArgs : global::System.EventArgs {
			/// <summary>
			///  Creates a new instance of the <see cref="T:Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.ItemEventArgs" /> class.
			/// </summary>
			public ItemEventArgs (string? p0, bool p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			string? p0;
			bool p1;
			/// <summary>Gets the native <c>p0</c> argument.</summary>
			public string? ItemKey {
				get { return p0; }
			}

			/// <summary>Gets the native <c>p1</c> argument.</summary>
			public bool IsSelected {
				get { return p1; }
			}
		}

		/// <summary>
		/// Codegen implementation for <see cref="T:Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.ItemListener" />.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/solvitro/solnezo/headless/Public/uiutils/OTVendorUtils_ItemListenerImplementor")]
		internal sealed class IItemListenerImplementor : global::Java.Lang.Object, global::Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.IItemListener {
			/// <summary>
			/// Passed as sender to every handler. For SelectAllButton it is the OTVendorUtils that
			/// created this implementor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates a new instance of the <see cref="T:Com.Solvitro.Solnezo.Headless.Public.Uiutils.OTVendorUtils.IItemListenerImplementor" /> class.
			/// </summary>
			public unsafe IItemListenerImplementor (object sender)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				{
					// Creates the Java counterpart through its no-argument constructor, so Java
					// can hold and call this listener.
					var __r = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
				}

				this.sender = sender;
			}

			public EventHandler<ItemEventArgs>? Handler;

			public void OnItemClick (string? p0, bool p1)
			{
				// Handler is copied into a local first, so a handler removed on another thread
				// between the check and the call cannot cause a null invocation. With no handlers,
				// the click is ignored.
				var __h = Handler;
				if (__h != null)
					__h (sender, new ItemEventArgs (p0, p1));
			}

			internal static bool __IsEmpty (IItemListenerImplementor value)
			{
				// The event's remove accessor calls this. It returns true once every handler is
				// gone, which triggers clearing the Java listener.
				return value.Handler == null;
			}
		}
	}
}
