/*
 * Wraps an abstract Java event manager class for .NET. The static CustomEvent overloads, and the
 * same overloads on the nested Companion, build event objects on the Java side: they turn a name,
 * an optional attribute map and an optional producer into JNI arguments and wrap the result as
 * IEvent. Track is abstract and obsolete; EventManagerInvoker forwards it to Java for instances
 * that exist only in Java, while the n_Track callback lets Java call Track on managed subclasses.
 * AuthEventType mirrors a Java enum whose constants, values and Kotlin entries are read on demand
 * from static Java members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Events {
	[global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/events/EventManager", DoNotGenerateAcw=true)]
	public abstract class EventManager : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java class, shared by the static CustomEvent calls and the
		/// ThresholdClass and ThresholdType overrides below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/events/EventManager", typeof (global::Com.Salesforce.Marketingcloud.Events.EventManager));

		/// <summary>
		/// Hides the base member of the same name and returns the handle of the Java class this
		/// type binds.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Tells the base class which Java class this binding stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer says whether the wrapper takes over
		/// the incoming reference or only borrows it.
		/// </summary>
		protected EventManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.RegisterAttribute ("customEvent", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/events/Event;", "")]
		public unsafe static global::Com.Salesforce.Marketingcloud.Events.IEvent? CustomEvent (string? p0)
		{
			// Converts the managed string into a Java local reference that must be freed in the
			// finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The argument array lives on the stack only for this call, so nothing needs to be
				// freed for it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Invokes the Java static method; the id string picks the overload by its JNI
				// signature.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("customEvent.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/events/Event;", __args);
				// GetObject takes over the returned local reference and returns an IEvent wrapper
				// for it.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.IEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the string reference is never leaked.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("customEvent", "(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/events/Event;", "")]
		public unsafe static global::Com.Salesforce.Marketingcloud.Events.IEvent? CustomEvent (string? p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Builds a Java map from the managed dictionary as a new local reference, freed in
			// finally along with the name.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/events/Event;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.IEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed dictionary reachable until the Java call has returned, so it
				// cannot be collected while Java still reads data taken from it.
				GC.KeepAlive (p1);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("customEvent", "(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/events/Event;", "")]
		public unsafe static global::Com.Salesforce.Marketingcloud.Events.IEvent? CustomEvent (string? p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? p1, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Producer? p2)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The producer's existing handle is passed as is, with zero standing for Java
				// null; no new reference is made, so none is deleted afterwards.
				__args [2] = new JniArgumentValue (p2 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/events/Event;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.IEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Both managed arguments are kept alive until the call ends, as in the
				// two-argument overload.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Marked deprecated; subclasses must still implement it because it is abstract.
		/// </summary>
		[Obsolete ("deprecated")]
		[global::Android.Runtime.RegisterAttribute ("track", "([Lcom/salesforce/marketingcloud/events/Event;)V", "GetTrack_arrayLcom_salesforce_marketingcloud_events_Event_Handler")]
		public abstract void Track (params global::Com.Salesforce.Marketingcloud.Events.IEvent?[]? events);

		static Delegate? cb_track_arrayLcom_salesforce_marketingcloud_events_Event_;
#pragma warning disable 0169
#pragma warning disable 0414
		[Obsolete]
		static Delegate GetTrack_arrayLcom_salesforce_marketingcloud_events_Event_Handler ()
		{
			if (cb_track_arrayLcom_salesforce_marketingcloud_events_Event_ is null)
				cb_track_arrayLcom_salesforce_marketingcloud_events_Event_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Track_arrayLcom_salesforce_marketingcloud_events_Event_);
			return cb_track_arrayLcom_salesforce_marketingcloud_events_Event_;
		}

		[Obsolete]
		static void n_Track_arrayLcom_salesforce_marketingcloud_events_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_events)
		{
			// Borrows both incoming handles; the Java caller keeps ownership of the object and of
			// the array.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.EventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a managed IEvent array before the call.
			var events = (global::Com.Salesforce.Marketingcloud.Events.IEvent[]?) JNIEnv.GetArray (native_events, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Salesforce.Marketingcloud.Events.IEvent));
			// Dispatches to the managed override of Track.
			__this.Track (events);
			// Writes the managed array back into the Java array, so any elements the override
			// replaced are seen by the Java caller; skipped when the array came in as null.
			if (events is not null)
				JNIEnv.CopyArray (events, native_events);
		}
#pragma warning restore 0169
#pragma warning restore 0414

		[global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/events/EventManager$AuthEventType", DoNotGenerateAcw=true)]
		public sealed class AuthEventType : global::Java.Lang.Enum {
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/events/EventManager$AuthEventType", typeof (global::Com.Salesforce.Marketingcloud.Events.EventManager.AuthEventType));

			/// <summary>
			/// Java class handle for the enum type, hiding the base member of the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so instances come only from wrapping references returned by Java, as
			/// Login, ValueOf and Values do.
			/// </summary>
			internal AuthEventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Reads the Kotlin-generated getEntries static accessor and wraps the returned entries
			/// collection.
			/// </summary>
			public static unsafe global::Kotlin.Enums.IEnumEntries? Entries {
				[global::Android.Runtime.RegisterAttribute ("getEntries", "()Lkotlin/enums/EnumEntries;", "")]
				get {
					const string __id = "getEntries.()Lkotlin/enums/EnumEntries;";
					// Static call with no arguments; the result is a local reference taken over on
					// the next line.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Kotlin.Enums.IEnumEntries> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/events/EventManager$AuthEventType;", "")]
			public unsafe static global::Com.Salesforce.Marketingcloud.Events.EventManager.AuthEventType? ValueOf (string? p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/events/EventManager$AuthEventType;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.EventManager.AuthEventType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/salesforce/marketingcloud/events/EventManager$AuthEventType;", "")]
			public unsafe static global::Com.Salesforce.Marketingcloud.Events.EventManager.AuthEventType?[]? Values ()
			{
				const string __id = "values.()[Lcom/salesforce/marketingcloud/events/EventManager$AuthEventType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray takes over the returned array reference and converts it into a managed
				// array of AuthEventType wrappers.
				return (global::Com.Salesforce.Marketingcloud.Events.EventManager.AuthEventType?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Salesforce.Marketingcloud.Events.EventManager.AuthEventType));
			}

			[global::Android.Runtime.RegisterAttribute ("LOGIN")]
			public static global::Com.Salesforce.Marketingcloud.Events.EventManager.AuthEventType? Login {
				get {
					var __rm = _members.StaticFields.GetObjectValue ("LOGIN.Lcom/salesforce/marketingcloud/events/EventManager$AuthEventType;");
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.EventManager.AuthEventType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/events/EventManager$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/events/EventManager$Companion", typeof (global::Com.Salesforce.Marketingcloud.Events.EventManager.Companion));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[global::Android.Runtime.RegisterAttribute (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means a Java object is already bound to this wrapper, so
				// creating another is skipped.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed to Java as null.
					__args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// StartCreateInstance yields the new Java reference, SetHandle attaches it and
					// takes over that local reference, and FinishCreateInstance completes
					// construction on the attached object; the order matters because the last step
					// works on the instance bound in the middle.
					var __rm = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker object alive until construction has finished.
					GC.KeepAlive (p0);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("customEvent", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/events/Event;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Events.IEvent? CustomEvent (string name)
			{
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Non-virtual call on this companion instance; the sealed class has no
					// overrides to dispatch to.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("customEvent.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/events/Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.IEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("customEvent", "(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/events/Event;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Events.IEvent? CustomEvent (string name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? attributes)
			{
				IntPtr native_name = JNIEnv.NewString (name);
				// Same conversion and cleanup of name and attributes as the static two-argument
				// overload.
				IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_name);
					__args [1] = new JniArgumentValue (native_attributes);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/events/Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.IEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
					JNIEnv.DeleteLocalRef (native_attributes);
					// Keeps the dictionary reachable until the Java call has returned.
					GC.KeepAlive (attributes);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("customEvent", "(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/events/Event;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Events.IEvent? CustomEvent (string name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? attributes, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Producer? producer)
			{
				IntPtr native_name = JNIEnv.NewString (name);
				IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_name);
					__args [1] = new JniArgumentValue (native_attributes);
					// Passes the producer's existing handle, or zero for null, without creating a
					// new reference.
					__args [2] = new JniArgumentValue (producer is null ? IntPtr.Zero : ((global::Java.Lang.Object) producer).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/events/Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Events.IEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
					JNIEnv.DeleteLocalRef (native_attributes);
					GC.KeepAlive (attributes);
					// Keeps the producer and the attribute dictionary alive until the call ends.
					GC.KeepAlive (producer);
				}
			}
		}
	}

	[global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/events/EventManager", DoNotGenerateAcw=true)]
	internal class EventManagerInvoker : EventManager {

		/// <summary>
		/// Wraps an existing Java object; the handle and transfer flag go straight to the base
		/// constructor.
		/// </summary>
		public EventManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Member table keyed to this invoker type, used for the abstract Track dispatch.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/events/EventManager", typeof (EventManagerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Obsolete ("deprecated")]
		[global::Android.Runtime.RegisterAttribute ("track", "([Lcom/salesforce/marketingcloud/events/Event;)V", "GetTrack_arrayLcom_salesforce_marketingcloud_events_Event_Handler")]
		public override unsafe void Track (params global::Com.Salesforce.Marketingcloud.Events.IEvent?[]? events)
		{
			// Builds a Java array of event handles from the managed array as a local reference.
			IntPtr native_events = JNIEnv.NewArray (events);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_events);
				// Calls track on the Java object through abstract dispatch, so the Java
				// implementation's own method runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("track.([Lcom/salesforce/marketingcloud/events/Event;)V", this, __args);
			} finally {
				// Copies the Java array back into the managed array, so changes made on the Java
				// side are seen by the caller, then frees the local array reference.
				if (events != null) {
					JNIEnv.CopyArray (native_events, events);
					JNIEnv.DeleteLocalRef (native_events);
				}
				// Keeps the managed array and its elements alive until the Java call and copy-back
				// are done.
				GC.KeepAlive (events);
			}
		}

	}
}
