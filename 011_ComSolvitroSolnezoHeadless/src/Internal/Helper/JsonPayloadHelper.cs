/*
 * Exposes three static Java methods of class T to .NET, all registered under the name a. No public
 * constructor is declared here, so callers use only the static members. Each call packs its
 * arguments into a stack-allocated JNI argument array and invokes through the class cached in
 * _members. A finally block then deletes any local string reference it created and keeps the
 * passed wrappers alive until Java returns.
 */
using System;
using Android.Runtime;

namespace Com.Solvitro.Solnezo.Headless.Internal.Helper;

/// <summary>
/// Only this registered JNI name ties the class to Java T. The managed class name is free to
/// change.
/// </summary>
[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/Internal/Helper/T", DoNotGenerateAcw=true)]
public sealed class JsonPayloadHelper : global::Java.Lang.Object {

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

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solvitro.solnezo.headless.Internal.Helper']/class[@name='T']"
	internal JsonPayloadHelper (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// All three methods share the Java name a, so only the signature part of each cache key tells
	/// them apart.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/Internal/Helper/T", typeof (JsonPayloadHelper));
	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Internal.Helper']/class[@name='T']/method[@name='a' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='org.json.JSONObject']]"
	[global::Android.Runtime.Register ("a", "(Landroid/content/Context;ILorg/json/JSONObject;)Lorg/json/JSONObject;", "")]
	public static unsafe global::Org.Json.JSONObject? BuildJsonPayload (global::Android.Content.Context? context, int value, global::Org.Json.JSONObject? json)
	{
		// The int is passed by value. The context and JSON object go as handles, with null sent as
		// a Java null.
		const string __id = "a.(Landroid/content/Context;ILorg/json/JSONObject;)Lorg/json/JSONObject;";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (value);
			__args [2] = new global::Java.Interop.JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wraps the returned JSONObject and takes its local reference, or returns null when
			// Java returns null.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (json);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Internal.Helper']/class[@name='T']/method[@name='a' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='org.json.JSONObject']]"
	[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Lorg/json/JSONObject;Lorg/json/JSONObject;)V", "")]
	public static unsafe void PutNestedJson (string? key, global::Org.Json.JSONObject? source, global::Org.Json.JSONObject? target)
	{
		const string __id = "a.(Ljava/lang/String;Lorg/json/JSONObject;Lorg/json/JSONObject;)V";
		// The key becomes a Java string local reference. The finally block deletes it even if the
		// Java call throws.
		IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_key);
			__args [1] = new global::Java.Interop.JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
			__args [2] = new global::Java.Interop.JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
			// Argument order is key, then source, then target. The last two share the JSONObject
			// type, so only their position in __args keeps them apart.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			global::System.GC.KeepAlive (source);
			global::System.GC.KeepAlive (target);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.Internal.Helper']/class[@name='T']/method[@name='a' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='org.json.JSONObject']]"
	[global::Android.Runtime.Register ("a", "(Lorg/json/JSONObject;Lorg/json/JSONObject;)V", "")]
	public static unsafe void MergeJson (global::Org.Json.JSONObject? source, global::Org.Json.JSONObject? target)
	{
		// Both parameters are JSONObject, so the JNI signature cannot detect swapped source and
		// target. The order written into __args is the only thing that fixes which is which.
		const string __id = "a.(Lorg/json/JSONObject;Lorg/json/JSONObject;)V";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
			// Static void call. Nothing comes back, so any effect is visible only through the
			// passed JSON objects.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			global::System.GC.KeepAlive (source);
			global::System.GC.KeepAlive (target);
		}
	}
}
