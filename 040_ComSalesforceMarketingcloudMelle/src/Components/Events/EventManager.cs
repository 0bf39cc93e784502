/*
 * Exposes a Java event manager class to .NET through JNI. Static CustomEvent overloads build an
 * Event from a name, an optional attribute map, a producer and a category. Instance methods add or
 * remove an IEventSubscriber, and Track hands events to Java. Each call follows the same path:
 * managed arguments become JNI references, and the method is found by its name-and-signature key
 * in the shared _members cache and invoked. A returned Java Event is wrapped in a managed peer,
 * and local references are released in finally blocks. The nested Companion class, built with a
 * Kotlin DefaultConstructorMarker, repeats the CustomEvent overloads as instance calls.
 */
using System;
using Android.Runtime;
using Java.Interop;
#pragma warning disable CA1416, CA1422
#pragma warning disable CA1416, CA1422
namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/EventManager", DoNotGenerateAcw=true)]
	public sealed partial class EventManager : global::Java.Lang.Object {

		/// <summary>
		/// _members caches the JNI class lookup and the method IDs resolved from the keys passed to
		/// StaticMethods and InstanceMethods. The class name string must match the Java class
		/// exactly, or lookups through this cache fail.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/EventManager", typeof (EventManager));

		/// <summary>
		/// Returns the JNI handle of the Java class. The new modifier hides the inherited member of
		/// the same name.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overriding this makes the base Java.Lang.Object use this class's member cache for its
		/// own JNI calls.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType, the next property, give the runtime the Java class and
		/// the managed type this binding corresponds to. Both are taken from _members.
		/// </summary>
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer says whether this wrapper takes over that
		/// reference or leaves it with the caller. A constructor of this shape is what lets a Java
		/// EventManager be represented in managed code.
		/// </summary>
		internal EventManager (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constant reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = (string) "~$EventManager";

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='customEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event? CustomEvent (string name)
		{
			// name becomes a new Java string local reference. It is deleted in the finally block
			// whether the call returns or throws.
			nint native_name = global::Android.Runtime.JNIEnv.NewString (name);
			// The key is the method name, a dot, and its JNI signature. Here the signature is one
			// String parameter returning an Event. _members resolves and caches the method ID
			// under this key, so the string must match the Java declaration exactly.
			const string __id = "customEvent.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;";
			try {
				// The argument buffer lives on the stack, and its length must equal the parameter
				// count in the signature, here 1.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// StaticMethods invokes the Java static method, so no EventManager instance is
				// needed to create an event.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef gives ownership of the returned local reference to the managed
				// Event wrapper, which is why this handle is not deleted in finally. The ! only
				// silences the nullable warning and checks nothing.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='customEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event? CustomEvent (string name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? attributes)
		{
			// name becomes a Java string local reference, as in the one-argument overload.
			nint native_name = global::Android.Runtime.JNIEnv.NewString (name);
			// attributes is turned into a Java Map local reference by JavaDictionary. That
			// reference is deleted after the call, like native_name.
			nint native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_attributes);
				// The signature reads (String, Map) returning Event. The two JniArgumentValue
				// slots must follow that order.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				// KeepAlive keeps the managed dictionary reachable until the Java call has
				// returned and its reference is gone.
				global::System.GC.KeepAlive (attributes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='customEvent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Producer']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event? CustomEvent (string name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? attributes, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Producer producer)
		{
			// Same conversion as the two-argument overload, with a producer added as the third
			// argument.
			nint native_name = global::Android.Runtime.JNIEnv.NewString (name);
			nint native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_attributes);
				// A null producer goes across as a zero handle, which Java sees as null. Otherwise
				// the wrapper's existing handle is passed without creating a new reference. For
				// that reason nothing is deleted for producer, and only KeepAlive at the end
				// protects it.
				__args [2] = new JniArgumentValue ((producer == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) producer).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				global::System.GC.KeepAlive (attributes);
				// Keeps producer reachable so its handle stays valid for the whole call.
				global::System.GC.KeepAlive (producer);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='customEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Producer'] and parameter[4][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Category']]"
		[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event? CustomEvent (string name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? attributes, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Producer producer, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Category? category)
		{
			// The four-argument overload adds category and otherwise repeats the three-argument
			// steps.
			nint native_name = global::Android.Runtime.JNIEnv.NewString (name);
			nint native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_attributes);
				__args [2] = new JniArgumentValue ((producer == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) producer).Handle);
				// category is passed like producer: a zero handle for null, else its existing
				// handle, kept alive in finally.
				__args [3] = new JniArgumentValue ((category == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) category).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Only the two references created in this method are deleted. The producer and
				// category handles belong to their wrappers.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				global::System.GC.KeepAlive (attributes);
				global::System.GC.KeepAlive (producer);
				global::System.GC.KeepAlive (category);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='subscribe' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.EventSubscriber']]"
		[Register ("subscribe", "(Lcom/salesforce/marketingcloud/mellevex/components/events/EventSubscriber;)V", "")]
		public unsafe void Subscribe (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriber subscriber)
		{
			// The signature takes one EventSubscriber and returns void, marked V.
			const string __id = "subscribe.(Lcom/salesforce/marketingcloud/mellevex/components/events/EventSubscriber;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// For a managed class that implements IEventSubscriber, this is the handle of its
				// Java peer. Java's later onEventPublished calls reach it through the handler
				// named in IEventSubscriber's Register attribute.
				__args [0] = new JniArgumentValue ((subscriber == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) subscriber).Handle);
				// This is a nonvirtual call of EventManager's own subscribe on this instance. The
				// class is sealed, so no managed subclass overrides it.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps subscriber reachable until Java has received its handle.
				global::System.GC.KeepAlive (subscriber);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='track' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.Event...']]"
		[Register ("track", "([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V", "")]
		public unsafe void Track (params global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event?[]? events)
		{
			// NewArray copies the managed Event array into a new Java array local reference.
			// Because of params, Track() with no arguments passes an empty array, which becomes a
			// zero-length Java array.
			nint native_events = global::Android.Runtime.JNIEnv.NewArray (events);

			// The signature is an array of Event returning void.
			const string __id = "track.([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_events);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The array is kept reachable until after the call.
				global::System.GC.KeepAlive (events);
				// With events null there is nothing to copy back or delete.
				if (events != null) {
					// The Java array's elements are written back into events, so any element Java
					// replaced appears in the caller's array. The local reference is deleted only
					// after that copy.
					global::Android.Runtime.JNIEnv.CopyArray (native_events, events);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_events);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager']/method[@name='unsubscribe' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.EventSubscriber']]"
		[Register ("unsubscribe", "(Lcom/salesforce/marketingcloud/mellevex/components/events/EventSubscriber;)V", "")]
		public unsafe void Unsubscribe (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriber subscriber)
		{
			// The signature is the same shape as subscribe: one EventSubscriber, void return.
			const string __id = "unsubscribe.(Lcom/salesforce/marketingcloud/mellevex/components/events/EventSubscriber;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Same conversion as Subscribe: a zero handle for null, else the subscriber's
				// existing handle.
				__args [0] = new JniArgumentValue ((subscriber == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) subscriber).Handle);
				// This is a nonvirtual call on this instance, like Subscribe.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (subscriber);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager.Companion']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/EventManager$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {

			/// <summary>
			/// A separate cache keyed to the nested Java class, so method IDs for the companion
			/// never mix with the outer class's entries.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/EventManager$Companion", typeof (Companion));

			/// <summary>
			/// Returns the nested Java class handle, hiding the inherited member of the same name.
			/// </summary>
			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference to the companion, with transfer deciding ownership.
			/// </summary>
			internal Companion (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The base call starts the wrapper with no handle. The Java object is created in the
			/// body below.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already set by the time this body runs, this wrapper is bound to
				// a Java object. Creating another would be wrong, so construction stops.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					var __args = stackalloc JniArgumentValue [1];
					// A null marker is passed as a zero handle.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// StartCreateInstance begins creating the Java object for this managed type.
					// SetHandle binds it to this wrapper and takes ownership of the local
					// reference. FinishCreateInstance then completes the constructor call. The
					// handle is set between the two steps so the Java object is tied to this
					// wrapper before construction ends.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker reachable through both creation steps.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager.Companion']/method[@name='customEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event? CustomEvent (string name)
			{
				// These overloads take the same arguments as the outer static ones.
				nint native_name = global::Android.Runtime.JNIEnv.NewString (name);
				const string __id = "customEvent.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Unlike the outer class's static calls, this is a nonvirtual instance call
					// with this. A Companion wrapper with a live handle is therefore needed.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Ownership of the returned local reference moves to the new Event wrapper, so
					// it isn't deleted here.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager.Companion']/method[@name='customEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
			[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event? CustomEvent (string name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? attributes)
			{
				nint native_name = global::Android.Runtime.JNIEnv.NewString (name);
				// attributes becomes a Java Map local reference, deleted with native_name in
				// finally.
				nint native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
				try {
					var __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_name);
					__args [1] = new JniArgumentValue (native_attributes);
					// The method is looked up under its full name-and-signature key, called on
					// this companion instance.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
					global::System.GC.KeepAlive (attributes);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager.Companion']/method[@name='customEvent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Producer']]"
			[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event? CustomEvent (string name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? attributes, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Producer producer)
			{
				nint native_name = global::Android.Runtime.JNIEnv.NewString (name);
				nint native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
				try {
					var __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_name);
					__args [1] = new JniArgumentValue (native_attributes);
					// A null producer becomes a zero handle. Otherwise its existing handle is
					// passed and only kept alive, not deleted.
					__args [2] = new JniArgumentValue ((producer == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) producer).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
					global::System.GC.KeepAlive (attributes);
					global::System.GC.KeepAlive (producer);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='EventManager.Companion']/method[@name='customEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Producer'] and parameter[4][@type='com.salesforce.marketingcloud.mellevex.components.events.Event.Category']]"
			[global::Android.Runtime.Register ("customEvent", "(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event? CustomEvent (string name, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? attributes, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Producer producer, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event.Category? category)
			{
				nint native_name = global::Android.Runtime.JNIEnv.NewString (name);
				nint native_attributes = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (attributes);
				try {
					var __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_name);
					__args [1] = new JniArgumentValue (native_attributes);
					__args [2] = new JniArgumentValue ((producer == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) producer).Handle);
					// category is passed the same way as producer.
					__args [3] = new JniArgumentValue ((category == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) category).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("customEvent.(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Producer;Lcom/salesforce/marketingcloud/mellevex/components/events/Event$Category;)Lcom/salesforce/marketingcloud/mellevex/components/events/Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
					// KeepAlive on all three managed arguments keeps their handles valid until
					// Java has returned.
					global::System.GC.KeepAlive (attributes);
					global::System.GC.KeepAlive (producer);
					global::System.GC.KeepAlive (category);
				}
			}

		}
	}
}
#pragma warning restore CA1416, CA1422
#pragma warning restore CA1416, CA1422
