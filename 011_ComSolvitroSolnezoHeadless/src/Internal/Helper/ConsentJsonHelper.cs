/*
 * Exposes the Java class U to .NET through a constructor that takes an Android Context and five
 * calls. All five are registered under the Java names a or b and are told apart only by their JNI
 * signatures. Instance calls run on the Java object made by the constructor, while static calls
 * need only the class cached in _members. Strings and JSON objects cross as JNI references, and
 * returned strings come back as .NET strings or null.
 */
using System;
using Android.Runtime;

namespace Com.Solvitro.Solnezo.Headless.Internal.Helper;

/// <summary>
/// The registered JNI name, not the managed class name, decides which Java class is used. Renaming
/// ConsentJsonHelper leaves calls intact, while editing this string would break every member.
/// </summary>
[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Internal/Helper/U", DoNotGenerateAcw=true)]
public sealed class ConsentJsonHelper : global::Java.Lang.Object {
	internal static IntPtr class_ref {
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

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solvitro.solnezo.headless.Internal.Helper']/class[@name='U']"
	internal ConsentJsonHelper (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Must name the same Java class as the Register attribute. Its cache keys join a or b with the
	/// full signature, so none of the five calls shares an entry.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/Internal/Helper/U", typeof (ConsentJsonHelper));
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solvitro.solnezo.headless.Internal.Helper']/class[@name='U']/constructor[@name='U' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
	public unsafe ConsentJsonHelper (global::Android.Content.Context? context)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null context is sent as a Java null. Whether the Java constructor accepts it is
			// decided in Java.
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Same create sequence as other constructors: allocate, attach the handle with
			// SetHandle, then run the Java constructor with the same argument array.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Internal.Helper']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[global::Android.Runtime.Register ("a", "(Z)Ljava/lang/String;", "")]
	public unsafe string? ToConsentString (bool value)
	{
		// This name-and-signature string is what picks the Java overload, here the one taking a
		// boolean and returning a string. The managed method name plays no part.
		const string __id = "a.(Z)Ljava/lang/String;";

		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The bool goes across as a JNI boolean by value, so nothing needs releasing
			// afterwards.
			__args [0] = new global::Java.Interop.JniArgumentValue (value);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// Converts the returned Java string and takes its local reference. A Java null gives
			// null.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Internal.Helper']/class[@name='U']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONArray']]"
	[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Lorg/json/JSONArray;)Ljava/lang/String;", "")]
	public unsafe string? FormatWithArray (string? format, global::Org.Json.JSONArray? values)
	{
		const string __id = "a.(Ljava/lang/String;Lorg/json/JSONArray;)Ljava/lang/String;";
		// The format string becomes a Java string local reference. The finally block deletes it
		// even when the call throws.
		IntPtr native_format = global::Android.Runtime.JNIEnv.NewString (format);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_format);
			// The JSONArray is passed by handle, and KeepAlive in the finally block holds its
			// wrapper until the call returns.
			__args [1] = new global::Java.Interop.JniArgumentValue ((values == null) ? IntPtr.Zero : ((global::Java.Lang.Object) values).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_format);
			global::System.GC.KeepAlive (values);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Internal.Helper']/class[@name='U']/method[@name='a' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
	[global::Android.Runtime.Register ("a", "(Lorg/json/JSONObject;)V", "")]
	public unsafe void ApplyJson (global::Org.Json.JSONObject? json)
	{
		const string __id = "a.(Lorg/json/JSONObject;)V";

		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
			// A void instance call, so any effect shows only through the Java objects involved.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (json);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Internal.Helper']/class[@name='U']/method[@name='a' and count(parameter)=4 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object'] and parameter[4][@type='org.json.JSONObject']]"
	[global::Android.Runtime.Register ("a", "(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/Object;Lorg/json/JSONObject;)V", "")]
	public static unsafe void PutJsonValue (global::Org.Json.JSONObject? source, string? key, global::Java.Lang.Object? value, global::Org.Json.JSONObject? target)
	{
		// Static, so no instance is needed. Arguments go in signature order: JSONObject, key
		// string, value object, JSONObject. Both JSON parameters share one type, so swapping
		// source and target in managed code swaps them in Java too, and no signature check catches
		// it.
		const string __id = "a.(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/Object;Lorg/json/JSONObject;)V";
		IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
			__args [2] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
			__args [3] = new global::Java.Interop.JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
			// Static void invocation through the class cached in _members, with the four packed
			// arguments.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			// Deletes the key's local reference and keeps all three wrappers alive until the Java
			// call has returned.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			global::System.GC.KeepAlive (source);
			global::System.GC.KeepAlive (value);
			global::System.GC.KeepAlive (target);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Internal.Helper']/class[@name='U']/method[@name='b' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
	[global::Android.Runtime.Register ("b", "(Lorg/json/JSONObject;)Ljava/lang/String;", "")]
	public static unsafe string? SerializeJson (global::Org.Json.JSONObject? json)
	{
		const string __id = "b.(Lorg/json/JSONObject;)Ljava/lang/String;";

		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
			// Static call with one JSONObject handle. The returned Java string is converted and
			// its local reference is taken.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (json);
		}
	}
}
