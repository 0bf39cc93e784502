/*
 * Wraps a Java order object (a cart, an order-number string and two doubles) so managed code can
 * build, read, copy and parcel it through JNI. Every member goes through the shared static
 * `_members` table, which finds each Java method or field by a "name.signature" key and calls it
 * on this wrapper's `Handle`. Returned local references are wrapped with `TransferLocalRef`, so
 * the new managed wrapper takes them over. Calls that pass a string make a Java string local
 * reference first and delete it in `finally`, while object arguments are kept alive until the call
 * returns. A second namespace holds a `Resource` class built on a designer resource base.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Analytics {

	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/analytics/PiOrder", DoNotGenerateAcw=true)]
	public sealed class PiOrder : global::Java.Lang.Object, global::Android.OS.IParcelable {

		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// Reads the static `CREATOR` field again on each get and wraps the returned local
				// reference in a managed `IParcelableCreator`, so repeated gets may give different
				// wrapper instances.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Gives the JNI class handle held by `_members`, the same value that `ThresholdClass`
		/// returns.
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
			// Both threshold members come from `_members`, so they point at the Java class for
			// this type and not at a subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of making a new Java object; `transfer` decides
		/// whether the wrapper takes over, copies or leaves that reference.
		/// </summary>
		internal PiOrder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every call in this class uses this table, and it is built once when the type is first
		/// used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/analytics/PiOrder", typeof (PiOrder));

		[global::Android.Runtime.Register (".ctor", "(Lcom/salesforce/marketingcloud/analytics/PiCart;Ljava/lang/String;DD)V", "")]
		public unsafe PiOrder (global::Com.Salesforce.Marketingcloud.Analytics.PiCart? p0, string? p1, double p2, double p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor has already given this instance a Java handle, nothing more
			// is done, so a second Java object is never created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The four slots follow the signature `(PiCart, String, D, D)`, so a null cart
				// becomes a zero handle and `p2`/`p3` fill the two double slots in order. These
				// are the same positions that `Copy` calls `shipping` and `discount`.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				// The order of steps is required: start creates the Java object, `SetHandle` binds
				// it to this wrapper, and finish runs the Java constructor on the now-bound
				// instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/salesforce/marketingcloud/analytics/PiCart;Ljava/lang/String;DD)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/salesforce/marketingcloud/analytics/PiCart;Ljava/lang/String;DD)V", this, __args);
			} finally {
				// Deleting the string local reference in `finally` frees it even when the JNI call
				// throws. `KeepAlive` stops `p0` from being collected while Java may still be
				// using its handle.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_cart", "()Lcom/salesforce/marketingcloud/analytics/PiCart;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Analytics.PiCart? _deprecated_cart ()
		{
			// The four `_deprecated_` methods call Java methods whose names start with
			// "-deprecated_"; the cart and order-number ones wrap the returned reference in the
			// same way as their plain counterparts.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Analytics.PiCart> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_cart.()Lcom/salesforce/marketingcloud/analytics/PiCart;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_discount", "()D", "")]
		public unsafe double _deprecated_discount ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("-deprecated_discount.()D", this, null);
		}

		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_orderNumber", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_orderNumber ()
		{
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_orderNumber.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("-deprecated_shipping", "()D", "")]
		public unsafe double _deprecated_shipping ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("-deprecated_shipping.()D", this, null);
		}

		[global::Android.Runtime.Register ("cart", "()Lcom/salesforce/marketingcloud/analytics/PiCart;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Analytics.PiCart? Cart ()
		{
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Analytics.PiCart> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("cart.()Lcom/salesforce/marketingcloud/analytics/PiCart;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component1", "()Lcom/salesforce/marketingcloud/analytics/PiCart;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Analytics.PiCart? Component1 ()
		{
			// `Component1` to `Component4` return values by position, matching the constructor
			// signature: the cart, then the string, then the two doubles.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Analytics.PiCart> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Lcom/salesforce/marketingcloud/analytics/PiCart;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2 ()
		{
			// The `!` only tells the compiler the result is not null and adds no runtime check; if
			// Java returns null, the caller still gets null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("component3", "()D", "")]
		public unsafe double Component3 ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("component3.()D", this, null);
		}

		[global::Android.Runtime.Register ("component4", "()D", "")]
		public unsafe double Component4 ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("component4.()D", this, null);
		}

		[global::Android.Runtime.Register ("copy", "(Lcom/salesforce/marketingcloud/analytics/PiCart;Ljava/lang/String;DD)Lcom/salesforce/marketingcloud/analytics/PiOrder;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Analytics.PiOrder Copy (global::Com.Salesforce.Marketingcloud.Analytics.PiCart cart, string orderNumber, double shipping, double discount)
		{
			IntPtr native_orderNumber = JNIEnv.NewString (orderNumber);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((cart == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cart).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_orderNumber);
				__args [2] = new global::Java.Interop.JniArgumentValue (shipping);
				__args [3] = new global::Java.Interop.JniArgumentValue (discount);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Lcom/salesforce/marketingcloud/analytics/PiCart;Ljava/lang/String;DD)Lcom/salesforce/marketingcloud/analytics/PiOrder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Analytics.PiOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_orderNumber);
				GC.KeepAlive (cart);
			}
		}

		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("create", "(Lcom/salesforce/marketingcloud/analytics/PiCart;Ljava/lang/String;DD)Lcom/salesforce/marketingcloud/analytics/PiOrder;", "")]
		public static unsafe global::Com.Salesforce.Marketingcloud.Analytics.PiOrder? Create (global::Com.Salesforce.Marketingcloud.Analytics.PiCart? p0, string? p1, double p2, double p3)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lcom/salesforce/marketingcloud/analytics/PiCart;Ljava/lang/String;DD)Lcom/salesforce/marketingcloud/analytics/PiOrder;", __args);
				// Unlike `Copy`, there is no `!` here, so a null Java result comes back as a null
				// `PiOrder`.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Analytics.PiOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			// Unlike the getters, which use nonvirtual calls, this uses an abstract (virtual)
			// dispatch, so the Java runtime picks the implementation.
			return _members.InstanceMethods.InvokeAbstractInt32Method ("describeContents.()I", this, null);
		}

		[global::Android.Runtime.Register ("discount", "()D", "")]
		public unsafe double Discount ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("discount.()D", this, null);
		}

		[global::Android.Runtime.Register ("orderNumber", "()Ljava/lang/String;", "")]
		public unsafe string OrderNumber ()
		{
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("orderNumber.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("shipping", "()D", "")]
		public unsafe double Shipping ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("shipping.()D", this, null);
		}

		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
				GC.KeepAlive (parcel);
			}
		}

	}
}

namespace MarketingCloudSDK.Net.Android {

	/// <summary>
	/// Adds no members of its own; all resource lookups come from the designer base class.
	/// </summary>
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
		public Resource () : base ()
		{
		}
	}
}
