/*
 * Lets .NET code create and read a Java event object through JNI, and call seven Java methods that
 * each turn a catalog object into a distinct event type. Every member looks up its Java class,
 * constructor or method through its type's static `_members` table, keyed by name and JNI
 * signature strings. Arguments go out as raw JNI handles. Returned local references are wrapped as
 * managed peers by `GetObject`. The nested `Companion` class offers the same seven calls as
 * instance methods on a companion Java object, rather than as static calls. `CatalogEventInvoker`
 * is a concrete subclass, so a managed wrapper can exist for a Java object when only the abstract
 * type is known.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
	/// <summary>
	/// <para>Represents the base type for all CatalogEvents.</para>
	/// </summary>
	/// <java-name>com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent</java-name>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent", DoNotGenerateAcw=true)]
	public abstract class CatalogEvent : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.EngagementEvent {

		/// <summary>
		/// Returns the JNI class handle that `_members` resolved for this Java class. The `new`
		/// modifier hides the base type's `class_ref`, so code inside this assembly gets this class
		/// and not the parent's. The handle belongs to `_members`, and callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Used to wrap a Java object that already exists. `transfer` says whether this wrapper
		/// takes over `javaReference` and releases it, or leaves it to the caller.
		/// </summary>
		protected CatalogEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// One lookup table for the whole class, shared by every member in this type except the
		/// nested `Companion`, which has its own. It binds the Java class name to this managed type
		/// and caches method IDs, so each signature is resolved once and then reused.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent", typeof (CatalogEvent));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Matches a Java constructor taking a string, a catalog object and a Kotlin
		/// `DefaultConstructorMarker`. A null marker or catalog object is sent as a null Java
		/// reference, and no managed null check is made on any argument. The base call passes
		/// `IntPtr.Zero` so no Java object exists yet, and the body creates it.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe CatalogEvent (string name, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject, global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer. Returning here
			// stops a second Java instance from being created and overwriting that binding.
			if (Handle != IntPtr.Zero)
				return;

			// Creates a JNI local reference to a Java string copy of `name`. It must be deleted in
			// the `finally` block, or local references pile up on this thread.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// Three slots, filled in the same order as the three parameters in the constructor
				// signature. A mismatch in order or count would pass the wrong handles to Java.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				__args [2] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// Object creation runs in two phases. `StartCreateInstance` allocates an object of
				// the Java class mapped from `GetType()`, so a managed subclass gets its own Java
				// type. `SetHandle` then binds that object to this wrapper and takes over the
				// local reference. Only after that does `FinishCreateInstance` run the Java
				// constructor with `__args`, so this peer is already registered while the
				// constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			} finally {
				// Runs on success and on exception. It frees the temporary string reference and
				// keeps `catalogObject` and the marker reachable until here. Without `KeepAlive`
				// they could be collected while Java still reads their raw handles from `__args`.
				JNIEnv.DeleteLocalRef (native_name);
				GC.KeepAlive (catalogObject);
				GC.KeepAlive (_constructor_marker);
			}
		}

		/// <summary>
		/// Read-only property backed by the Java getter `getCatalogObject`. A new managed wrapper
		/// may be returned on each read, depending on how `GetObject` resolves the handle.
		/// </summary>
		public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject CatalogObject {
			[global::Android.Runtime.Register ("getCatalogObject", "()Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;", "")]
			get {
				const string __id = "getCatalogObject.()Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;";
				// Calls the getter exactly as declared on this Java class, with no arguments
				// (`null`), without virtual dispatch to a Java override.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// `TransferLocalRef` hands the returned local reference to the wrapper, which
				// releases it. The `!` only silences the nullable warning and adds no check, so a
				// null Java result still comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Calls the Java static `comment` and wraps its result. It needs no instance, unlike the
		/// matching `Companion.Comment`. A null `catalogObject` is forwarded as a null reference
		/// rather than rejected here.
		/// </summary>
		[global::Android.Runtime.Register ("comment", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/CommentCatalogEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CommentCatalogEvent Comment (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Only the raw handle crosses into Java, so the managed object must stay alive
				// until the call returns. The `finally` block below ensures this.
				__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				// The "name.signature" string is the cache key `_members` uses to find the static
				// method ID. Changing either part makes the lookup target a different Java method,
				// or none.
				const string __id = "comment.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/CommentCatalogEvent;";
				// The return value is a local reference, and it is valid only until the wrapper
				// below takes ownership of it.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CommentCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the argument's wrapper reachable until the Java call has finished with its
				// handle, even if the call throws.
				GC.KeepAlive (catalogObject);
			}
		}

		/// <summary>
		/// Same pattern as `Comment`, calling the Java static `favorite` and returning a
		/// `FavoriteCatalogEvent` wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("favorite", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.FavoriteCatalogEvent Favorite (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				const string __id = "favorite.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.FavoriteCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (catalogObject);
			}
		}

		/// <summary>
		/// Same pattern as `Comment`, calling the Java static `quickView` and returning a
		/// `QuickViewCatalogEvent` wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("quickView", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/QuickViewCatalogEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.QuickViewCatalogEvent QuickView (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				const string __id = "quickView.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/QuickViewCatalogEvent;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.QuickViewCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (catalogObject);
			}
		}

		/// <summary>
		/// Same pattern as `Comment`, calling the Java static `review` and returning a
		/// `ReviewCatalogEvent` wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("review", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReviewCatalogEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReviewCatalogEvent Review (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				const string __id = "review.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReviewCatalogEvent;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReviewCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (catalogObject);
			}
		}

		/// <summary>
		/// Same pattern as `Comment`, calling the Java static `share` and returning a
		/// `ShareCatalogEvent` wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("share", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShareCatalogEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ShareCatalogEvent Share (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				const string __id = "share.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShareCatalogEvent;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ShareCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (catalogObject);
			}
		}

		/// <summary>
		/// Same pattern as `Comment`, calling the Java static `view` and returning a
		/// `ViewCatalogEvent` wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("view", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ViewCatalogEvent View (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				const string __id = "view.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ViewCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (catalogObject);
			}
		}

		/// <summary>
		/// Same pattern as `Comment`, calling the Java static `viewDetail`. The returned type is
		/// `ViewCatalogDetailEvent`, whose name differs in word order from the other result types.
		/// </summary>
		[global::Android.Runtime.Register ("viewDetail", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ViewCatalogDetailEvent ViewDetail (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
				const string __id = "viewDetail.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ViewCatalogDetailEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (catalogObject);
			}
		}

		/// <summary>
		/// <para>Companion for accessing static members of CatalogEvent.</para>
		/// </summary>
		/// <java-name>com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent$Companion</java-name>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Class handle for the nested Java class `CatalogEvent$Companion`. It is resolved by
			/// this nested type's own `_members`, not by the outer class's table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Wraps an existing companion Java object. It is internal, so only this assembly can
			/// create wrappers from a raw handle.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Separate from the outer `_members` because the companion is a distinct Java class.
			/// Its method IDs must be looked up on `CatalogEvent$Companion`, not on `CatalogEvent`.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent$Companion", typeof (Companion));
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Builds a new Java companion object, using the same two-phase creation as the outer
			/// constructor. The only argument is the Kotlin marker, sent as a null reference when
			/// null.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already bound, so the existing binding is
				// not replaced.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// `SetHandle` runs between the two create calls so this wrapper owns the new
					// object before its Java constructor runs.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// There is no string to free here, so the `finally` block only keeps the
					// marker's wrapper reachable until the JNI calls have used its handle.
					GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Instance version of the outer static `Comment`. It calls `comment` on this companion
			/// object, passing `this` as the receiver, so it needs a live companion instance rather
			/// than just the class.
			/// </summary>
			[global::Android.Runtime.Register ("comment", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/CommentCatalogEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CommentCatalogEvent Comment (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
			{
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					const string __id = "comment.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/CommentCatalogEvent;";
					// A nonvirtual call: it runs the companion class's own `comment` even if the
					// receiver's Java runtime type overrides it.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CommentCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the argument's wrapper alive through the JNI call, including when the
					// call throws.
					GC.KeepAlive (catalogObject);
				}
			}

			/// <summary>
			/// Same pattern as `Companion.Comment`, calling `favorite` on the companion instance
			/// and wrapping the `FavoriteCatalogEvent` result.
			/// </summary>
			[global::Android.Runtime.Register ("favorite", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.FavoriteCatalogEvent Favorite (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
			{
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					const string __id = "favorite.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/FavoriteCatalogEvent;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.FavoriteCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					GC.KeepAlive (catalogObject);
				}
			}

			/// <summary>
			/// Same pattern as `Companion.Comment`, calling `quickView` on the companion instance
			/// and wrapping the `QuickViewCatalogEvent` result.
			/// </summary>
			[global::Android.Runtime.Register ("quickView", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/QuickViewCatalogEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.QuickViewCatalogEvent QuickView (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
			{
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					const string __id = "quickView.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/QuickViewCatalogEvent;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.QuickViewCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					GC.KeepAlive (catalogObject);
				}
			}

			/// <summary>
			/// Same pattern as `Companion.Comment`, calling `review` on the companion instance and
			/// wrapping the `ReviewCatalogEvent` result.
			/// </summary>
			[global::Android.Runtime.Register ("review", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReviewCatalogEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReviewCatalogEvent Review (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
			{
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					const string __id = "review.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ReviewCatalogEvent;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ReviewCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					GC.KeepAlive (catalogObject);
				}
			}

			/// <summary>
			/// Same pattern as `Companion.Comment`, calling `share` on the companion instance and
			/// wrapping the `ShareCatalogEvent` result.
			/// </summary>
			[global::Android.Runtime.Register ("share", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShareCatalogEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ShareCatalogEvent Share (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
			{
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					const string __id = "share.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ShareCatalogEvent;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ShareCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					GC.KeepAlive (catalogObject);
				}
			}

			/// <summary>
			/// Same pattern as `Companion.Comment`, calling `view` on the companion instance and
			/// wrapping the `ViewCatalogEvent` result.
			/// </summary>
			[global::Android.Runtime.Register ("view", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ViewCatalogEvent View (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
			{
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					const string __id = "view.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ViewCatalogEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					GC.KeepAlive (catalogObject);
				}
			}

			/// <summary>
			/// Same pattern as `Companion.Comment`, calling `viewDetail` on the companion instance
			/// and wrapping the `ViewCatalogDetailEvent` result.
			/// </summary>
			[global::Android.Runtime.Register ("viewDetail", "(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent;", "")]
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ViewCatalogDetailEvent ViewDetail (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogObject catalogObject)
			{
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((catalogObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) catalogObject).Handle);
					const string __id = "viewDetail.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogDetailEvent;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.ViewCatalogDetailEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					GC.KeepAlive (catalogObject);
				}
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/class[@name='CatalogEvent']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent", DoNotGenerateAcw=true)]
	internal class CatalogEventInvoker : global::Com.Salesforce.Marketingcloud.Mellevex.Components.Events.CatalogEvent {

		/// <summary>
		/// `CatalogEvent` is abstract and cannot be created directly. This concrete class gives the
		/// runtime a type it can instantiate to wrap a Java object typed as the abstract class. It
		/// only forwards the handle and ownership flag to the base constructor.
		/// </summary>
		public CatalogEventInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Registers the same Java class name as the base class, but maps it to
		/// `CatalogEventInvoker`. Because of this, `ManagedPeerType` below reports the invoker
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent", typeof (CatalogEventInvoker));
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
	}
}
