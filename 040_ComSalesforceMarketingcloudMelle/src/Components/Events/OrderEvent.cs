/*
 * Exposes a Java order-event class to C# by routing each member through one static JNI member
 * table per class. Constructors ask the Java runtime to create the peer object and bind its
 * reference to the managed wrapper. The Order getter and the seven factory methods call the
 * matching Java method by its name-and-signature string and wrap the returned reference as a
 * managed object. Each factory appears twice: as a static method on OrderEvent, and as an instance
 * method on the nested Companion wrapper that calls the same Java method on a Companion peer.
 * Argument objects are kept alive until each native call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events {
	/// <summary>
	/// <para>OrderEvent describes the business logic for an event that represents a user order.              This includes preordering, returning, purchasing, shipping, delivering, cancelling, and exchanging.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/OrderEvent", DoNotGenerateAcw=true)]
	public abstract partial class OrderEvent : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.EngagementEvent {
		/// <summary>
		/// Returns the JNI class handle that _members holds for the Java OrderEvent class. It is
		/// declared new so that code in this class gets its own Java class rather than the base
		/// type's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's own member table, so lookups made through an instance
		/// resolve against the Java OrderEvent class and not against EngagementEvent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports the Java class handle tied to this wrapper level. It comes from the same
		/// _members table as class_ref and JniPeerMembers, so all three stay consistent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered with _members, which is typeof(OrderEvent). It is
		/// the managed counterpart of ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists and runs no Java constructor. transfer tells
		/// the base class whether it takes over that reference or leaves it with the caller.
		/// </summary>
		protected OrderEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java OrderEvent through its three-argument constructor. The last parameter
		/// is Kotlin's synthetic DefaultConstructorMarker type, passed through exactly as given.
		/// The base call starts with IntPtr.Zero and does not transfer, so no handle is owned until
		/// SetHandle below.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/Order;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe OrderEvent (string? name, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already bound, the constructor returns here. This keeps an existing
			// peer from being replaced by a second Java object and leaves the arguments unused.
			if (Handle != IntPtr.Zero)
				return;

			// Copies name into a new Java string held by a local JNI reference. That reference is
			// released in the finally block, so repeated construction does not build up local
			// references.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString ((string)name);			try {
				// The three-slot stack buffer follows the order of the JNI signature: string, then
				// order, then marker. A null order or null marker becomes IntPtr.Zero, which Java
				// sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				__args [2] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// Creation starts for this.GetType() rather than typeof(OrderEvent), so the
				// runtime type of the object under construction is used. SetHandle binds the
				// returned local reference to this wrapper with TransferLocalRef, making the
				// wrapper its owner. FinishCreateInstance then completes the constructor call with
				// the same signature and argument buffer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/Order;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/Order;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			} finally {
				// The finally block also runs when creation throws, so the temporary Java string
				// is deleted either way. The KeepAlive calls keep order and the marker reachable
				// until here, because only their raw handles went into the argument buffer.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				GC.KeepAlive (order);
				GC.KeepAlive (_constructor_marker);
			}
		}

		/// <summary>
		/// Holds the Java class reference and resolves every method and constructor that OrderEvent
		/// calls by its name-and-signature string. It is shared by all instances and static methods
		/// of this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/OrderEvent", typeof (OrderEvent));

		public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? Order {
			[global::Android.Runtime.Register ("getOrder", "()Lcom/salesforce/marketingcloud/mellevex/components/events/Order;", "")]
			get  {
				// Calls Java getOrder nonvirtually, so the OrderEvent implementation runs even if
				// a Java subclass overrides it. No arguments are passed, hence the null buffer.
				// TransferLocalRef gives ownership of the returned local reference to the new
				// wrapper.
				const string __id = "getOrder.()Lcom/salesforce/marketingcloud/mellevex/components/events/Order;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Calls the Java static method cancel and wraps its CancelOrderEvent result. The six
		/// static methods below follow the same steps: a one-slot buffer holding the order handle,
		/// a static call by name and signature, and a wrapped result. Only the Java method name and
		/// the result type change.
		/// </summary>
		[global::Android.Runtime.Register ("cancel", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/CancelOrderEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CancelOrderEvent? Cancel (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object reads the order's JNI handle. A null order is sent
				// to Java as a null reference.
				__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("cancel.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/CancelOrderEvent;", __args);
				// GetObject takes ownership of the returned local reference, so the caller has
				// nothing to release.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CancelOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
							// Keeps order reachable until the static call has returned, since Java
							// received only its raw handle.
							GC.KeepAlive (order);
						}
		}

		/// <summary>
		/// Forwards to the Java static method deliver and wraps the result as a DeliverOrderEvent.
		/// Argument passing, result ownership and the KeepAlive match Cancel.
		/// </summary>
		[global::Android.Runtime.Register ("deliver", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/DeliverOrderEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.DeliverOrderEvent? Deliver (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				// The lookup string must match the Java method's name and descriptor exactly,
				// because it is the key used to resolve the static method ID through _members.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("deliver.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/DeliverOrderEvent;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.DeliverOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
							GC.KeepAlive (order);
						}
		}

		/// <summary>
		/// Forwards to the Java static method exchange and wraps the result as an
		/// ExchangeOrderEvent, with the same handling of order as Cancel.
		/// </summary>
		[global::Android.Runtime.Register ("exchange", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ExchangeOrderEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ExchangeOrderEvent? Exchange (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("exchange.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ExchangeOrderEvent;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ExchangeOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
							GC.KeepAlive (order);
						}
		}

		/// <summary>
		/// Forwards to the Java static method preorder and returns a PreorderEvent wrapper. The
		/// Java result type is PreorderEvent, not a name ending in OrderEvent like the others.
		/// </summary>
		[global::Android.Runtime.Register ("preorder", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PreorderEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.PreorderEvent? Preorder (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("preorder.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PreorderEvent;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.PreorderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
							GC.KeepAlive (order);
						}
		}

		/// <summary>
		/// Forwards to the Java static method purchase and wraps the result as a
		/// PurchaseOrderEvent. The order handle stays valid through the call because of the
		/// KeepAlive in finally.
		/// </summary>
		[global::Android.Runtime.Register ("purchase", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.PurchaseOrderEvent? Purchase (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("purchase.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.PurchaseOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
							GC.KeepAlive (order);
						}
		}

		/// <summary>
		/// The C# name ReturnOrder maps to the Java static method returnOrder, as the registration
		/// and lookup string show. The result is wrapped as a ReturnOrderEvent.
		/// </summary>
		[global::Android.Runtime.Register ("returnOrder", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReturnOrderEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReturnOrderEvent? ReturnOrder (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("returnOrder.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReturnOrderEvent;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReturnOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
							GC.KeepAlive (order);
						}
		}

		/// <summary>
		/// Forwards to the Java static method ship and wraps the result as a ShipOrderEvent. It is
		/// the last of the seven static factories, all sharing the same call pattern.
		/// </summary>
		[global::Android.Runtime.Register ("ship", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShipOrderEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ShipOrderEvent? Ship (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("ship.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShipOrderEvent;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ShipOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
							GC.KeepAlive (order);
						}
		}

		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/OrderEvent$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Companion wraps the nested Java class OrderEvent$Companion and has its own member
			/// table. Its class handle is therefore separate from the outer OrderEvent handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class Companion's own table, so instance calls on a Companion wrapper
			/// resolve against OrderEvent$Companion.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// The Java class handle for this wrapper level, read from Companion's _members table
			/// like class_ref.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type registered with Companion's table, typeof(Companion).
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only code in this assembly can wrap an existing Companion reference.
			/// transfer decides who owns that reference.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Creates a Java Companion through its one-argument constructor, which takes Kotlin's
			/// DefaultConstructorMarker. A null marker is passed as a Java null.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already bound, as in the outer constructor, so a
				// peer never gets a second Java object.
				if (Handle != IntPtr.Zero)
					return;

				// No Java string is made here, so the finally block only needs to keep the marker
				// alive.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Same start, bind and finish order as the outer constructor. Creation starts
					// for the runtime type, SetHandle takes ownership of the returned local
					// reference, and FinishCreateInstance completes the constructor call.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Member table for OrderEvent$Companion. Every Companion method below resolves its
			/// method ID here, not in the outer table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/OrderEvent$Companion", typeof (Companion));

			/// <summary>
			/// Calls cancel on the Java Companion object this wrapper holds, not on the OrderEvent
			/// class. The call is nonvirtual, so the Companion's own implementation runs. The call
			/// passes this, which must already have a handle from one of the constructors. The six
			/// methods below follow the same steps.
			/// </summary>
			[global::Android.Runtime.Register ("cancel", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/CancelOrderEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CancelOrderEvent? Cancel (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					// The lookup string is the same as in the static OrderEvent.Cancel, but it is
					// resolved as an instance method of OrderEvent$Companion.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("cancel.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/CancelOrderEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CancelOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
									// Keeps order reachable until the native call returns, because
									// only its handle was placed in the buffer.
									GC.KeepAlive (order);
								}
			}

			/// <summary>
			/// Instance counterpart of OrderEvent.Deliver. It invokes deliver nonvirtually on this
			/// Companion peer and wraps a DeliverOrderEvent.
			/// </summary>
			[global::Android.Runtime.Register ("deliver", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/DeliverOrderEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.DeliverOrderEvent? Deliver (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("deliver.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/DeliverOrderEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.DeliverOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
									GC.KeepAlive (order);
								}
			}

			/// <summary>
			/// Instance counterpart of OrderEvent.Exchange. It invokes exchange on this Companion
			/// peer and hands ownership of the returned local reference to the ExchangeOrderEvent
			/// wrapper.
			/// </summary>
			[global::Android.Runtime.Register ("exchange", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ExchangeOrderEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ExchangeOrderEvent? Exchange (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("exchange.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ExchangeOrderEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ExchangeOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
									GC.KeepAlive (order);
								}
			}

			/// <summary>
			/// Instance counterpart of OrderEvent.Preorder. It invokes preorder on this Companion
			/// peer and wraps a PreorderEvent.
			/// </summary>
			[global::Android.Runtime.Register ("preorder", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PreorderEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.PreorderEvent? Preorder (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("preorder.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PreorderEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.PreorderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
									GC.KeepAlive (order);
								}
			}

			/// <summary>
			/// Instance counterpart of OrderEvent.Purchase. It sends the order handle, or null, to
			/// the Companion's purchase and wraps a PurchaseOrderEvent.
			/// </summary>
			[global::Android.Runtime.Register ("purchase", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.PurchaseOrderEvent? Purchase (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("purchase.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/PurchaseOrderEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.PurchaseOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
									GC.KeepAlive (order);
								}
			}

			/// <summary>
			/// Instance counterpart of OrderEvent.ReturnOrder. It calls the Java method returnOrder
			/// on this Companion peer and wraps a ReturnOrderEvent.
			/// </summary>
			[global::Android.Runtime.Register ("returnOrder", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReturnOrderEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReturnOrderEvent? ReturnOrder (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("returnOrder.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReturnOrderEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReturnOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
									GC.KeepAlive (order);
								}
			}

			/// <summary>
			/// Instance counterpart of OrderEvent.Ship. It invokes ship nonvirtually on this
			/// Companion peer and wraps a ShipOrderEvent, keeping order alive until the call ends.
			/// </summary>
			[global::Android.Runtime.Register ("ship", "(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShipOrderEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ShipOrderEvent? Ship (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.Order? order)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("ship.(Lcom/salesforce/marketingcloud/mellevex/components/events/Order;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShipOrderEvent;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ShipOrderEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
									GC.KeepAlive (order);
								}
			}

		}
	}
}
