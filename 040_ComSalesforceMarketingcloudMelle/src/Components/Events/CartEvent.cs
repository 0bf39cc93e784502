/*
 * Exposes a Java cart event class and its Kotlin companion object to C# by forwarding their calls
 * through JNI. Each wrapper type keeps one static JniPeerMembers that ties a Java class name to a
 * managed type, and its constructors, the line-item getter and the add, remove and replace
 * factories look up their Java members there by JNI signature strings. Arguments are turned into
 * JNI values, local references made for a call are deleted afterwards, and results come back as
 * managed wrappers that take over the returned local reference. The abstract CartEvent is paired
 * with a concrete invoker type so that Java instances can still be wrapped.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events {

	/// <java-name>com/salesforce/marketingcloud/mellevex/components/events/CartEvent</java-name>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent", DoNotGenerateAcw=true)]
	public abstract class CartEvent : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.EngagementEvent {
	/// <summary>
	/// JNI handle of the Java class, read from this type's own _members, so code looking it up
	/// through CartEvent gets this class rather than the one inherited from EngagementEvent.
	/// </summary>
	internal new static  IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's binding makes inherited members resolve method IDs against
			// the CartEvent Java class instead of the base class's binding.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report the same Java class handle and managed type
			// that _members holds, so the two always describe one matching class level.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base whether this wrapper
		/// takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected CartEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent']/constructor[@name='CartEvent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List'] and parameter[3][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe CartEvent (string? name, global::System.Collections.IList? lineItems, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this managed instance, so
			// creating another would orphan it; the constructor returns without doing anything.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Both conversions create JNI local references that are valid only during this call
			// and must be deleted in the finally block.
			IntPtr native_name = JNIEnv.NewString (name);
			// The managed list is turned into a Java list reference, which is what the Java
			// constructor signature's second parameter expects.
			IntPtr native_lineItems = global::Android.Runtime.JavaList.ToLocalJniHandle (lineItems);
			try {
				const string __id = "(Ljava/lang/String;Ljava/util/List;Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
				// Three slots, filled in the same order as the parameters in the signature string:
				// name, lineItems, then the constructor marker.
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_lineItems);
				// A null marker is sent as a null Java reference instead of dereferencing it.
				__args [2] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// Creating the instance is split into steps: StartCreateInstance allocates the
				// Java object, SetHandle binds it to this managed instance, and only then
				// FinishCreateInstance runs the Java constructor, so the Java object already has
				// its managed counterpart while it is being built.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef hands ownership of the new local reference to this wrapper,
				// which is why it is not deleted in the finally block with the argument
				// references.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs on success and on failure, so the temporary string and list references are
				// released even if the Java constructor throws.
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_lineItems);
				// Keeps the managed list and marker reachable until the JNI call has returned, so
				// their Java counterparts cannot be collected while their handles are still in
				// use.
				global::System.GC.KeepAlive (lineItems);
				global::System.GC.KeepAlive (_constructor_marker);
			}
		}

		/// <summary>
		/// Shared by every member of CartEvent; static methods, instance methods and the class
		/// handle above are all looked up through it.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent", typeof (CartEvent));

		/// <java-name>getLineItems</java-name>
		public unsafe global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.LineItem> LineItems {
			[global::Android.Runtime.Register ("getLineItems", "()Ljava/util/List;", "")]
			get {
				const string __id = "getLineItems.()Ljava/util/List;";
				
			try {
				// Calls getLineItems on this object nonvirtually, then wraps the returned Java
				// list as an IList of LineItem. Ownership of the local reference passes to the
				// wrapper, so reads and writes act on the Java list and are not copied.
				return global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.LineItem>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent.Companion']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.LineItem']]"
		[global::Android.Runtime.Register ("add", "(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.AddToCartEvent? Add (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.LineItem? lineItem)
		{
			// Static factory that calls a static Java method named add on the CartEvent class
			// itself, passing one line item and expecting an AddToCartEvent back.
			try {
				const string __id = "add.(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent;";
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
				// A null lineItem is passed as a null Java reference; otherwise its existing Java
				// handle is reused without copying the object.
				__args [0] = new JniArgumentValue (lineItem == null ? IntPtr.Zero : ((global::Java.Lang.Object) lineItem).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject returns null for a null result; otherwise it returns a wrapper typed
				// as AddToCartEvent, which takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.AddToCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps lineItem alive until the Java call has finished with its handle.
				global::System.GC.KeepAlive (lineItem);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent.Companion']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.LineItem']]"
		[global::Android.Runtime.Register ("remove", "(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/RemoveFromCartEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.RemoveFromCartEvent? Remove (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.LineItem? lineItem)
		{
			// Same steps as Add, but calls the static remove method and wraps the result as a
			// RemoveFromCartEvent.
			try {
				const string __id = "remove.(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/RemoveFromCartEvent;";
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (lineItem == null ? IntPtr.Zero : ((global::Java.Lang.Object) lineItem).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.RemoveFromCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (lineItem);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent.Companion']/method[@name='replace' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[global::Android.Runtime.Register ("replace", "(Ljava/util/List;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReplaceCartEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReplaceCartEvent? Replace (global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.LineItem>? lineItems)
		{
			// Unlike Add and Remove, the list must be turned into a new Java list reference first,
			// so this method has its own local reference to delete afterwards.
			IntPtr native_lineItems = global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.LineItem>.ToLocalJniHandle (lineItems);
			try {
				const string __id = "replace.(Ljava/util/List;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReplaceCartEvent;";
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lineItems);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned reference is wrapped as a ReplaceCartEvent; a null result becomes
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReplaceCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes only the temporary list reference; the returned event's reference
				// already belongs to the wrapper made above.
				JNIEnv.DeleteLocalRef (native_lineItems);
				global::System.GC.KeepAlive (lineItems);
			}
		}

		/// <summary>
		/// Wraps the Java nested class CartEvent$Companion; its add, remove and replace are
		/// instance methods called on a companion object instead of static calls on CartEvent.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			internal  new static IntPtr class_ref {
				get {
					// Handle of the Java CartEvent$Companion class, taken from the companion's own
					// binding, not the outer class's.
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
			/// Wraps an existing Java companion reference; transfer decides whether this wrapper
			/// owns it.
			/// </summary>
			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java companion is already bound, the same guard the
				// CartEvent constructor uses.
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {

					const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Same allocate, bind, then construct order as the CartEvent constructor, but
					// with only the marker argument and no local references to clean up.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Only the marker needs keeping alive, because no other managed argument was
					// turned into a JNI handle here.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// The companion's own binding; its Java class name carries the $Companion suffix, so
			/// its method IDs are looked up on that class.
			/// </summary>
			static readonly Java.Interop.JniPeerMembers _members =new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent$Companion", typeof (CartEvent.Companion));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent.Companion']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.LineItem']]"
			[global::Android.Runtime.Register ("add", "(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.AddToCartEvent? Add (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.LineItem? lineItem)
			{
				try {
					const string __id = "add.(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/AddToCartEvent;";
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
					__args [0] = new JniArgumentValue (lineItem == null ? IntPtr.Zero : ((global::Java.Lang.Object) lineItem).Handle);
					// Invokes add on this companion nonvirtually, so the call goes to the
					// CartEvent$Companion implementation matched by the signature string.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// GetObject yields null for a null Java result, otherwise an AddToCartEvent
					// wrapper that owns the returned reference.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.AddToCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (lineItem);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent.Companion']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.events.LineItem']]"
			[global::Android.Runtime.Register ("remove", "(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/RemoveFromCartEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.RemoveFromCartEvent? Remove (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.LineItem? lineItem)
			{
				try {
					const string __id = "remove.(Lcom/salesforce/marketingcloud/mellevex/components/events/LineItem;)Lcom/salesforce/marketingcloud/mellevex/components/events/RemoveFromCartEvent;";
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
					__args [0] = new JniArgumentValue (lineItem == null ? IntPtr.Zero : ((global::Java.Lang.Object) lineItem).Handle);
					// Same nonvirtual call as Add, against the remove signature; a null lineItem
					// is sent as a null reference.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.RemoveFromCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (lineItem);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CartEvent.Companion']/method[@name='replace' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[global::Android.Runtime.Register ("replace", "(Ljava/util/List;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReplaceCartEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReplaceCartEvent? Replace (global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.LineItem>? lineItems)
			{
				// The list is turned into a local Java list reference that lives only for this
				// call and is deleted in the finally block.
				IntPtr native_lineItems = global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.LineItem>.ToLocalJniHandle (lineItems);
				try {
					const string __id = "replace.(Ljava/util/List;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReplaceCartEvent;";
					Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_lineItems);
					// The converted list is passed to the companion's replace method, whose result
					// is wrapped as a ReplaceCartEvent or null.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReplaceCartEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_lineItems);
					global::System.GC.KeepAlive (lineItems);
				}
			}

		}
	}

	/// <summary>
	/// Concrete subclass registered under the same Java class name, so a Java CartEvent reference
	/// can be given a managed wrapper even though CartEvent is abstract; it adds no behaviour and
	/// only binds itself as the managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent", DoNotGenerateAcw=true)]
	internal class CartEventInvoker : CartEvent {

		/// <summary>
		/// Only wraps an existing reference; there is no way to create a new Java object through
		/// this type.
		/// </summary>
		public CartEventInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the invoker's own binding, whose Java class is CartEvent but whose managed
			// type is CartEventInvoker.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds the same Java class as CartEvent's _members but records CartEventInvoker as the
		/// managed type, so ThresholdType reports the invoker.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members =new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CartEvent", typeof (CartEventInvoker));
	}
}
