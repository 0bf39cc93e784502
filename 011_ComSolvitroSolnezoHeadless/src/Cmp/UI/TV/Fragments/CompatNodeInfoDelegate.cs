/*
 * Holds a managed wrapper around a second Java accessibility delegate, the class registered in the
 * attribute below. Its only behaviour is node-info initialisation forwarded to Java. Its static
 * members table is shared by the class handle, the threshold properties and JniPeerMembers, so
 * every lookup targets that one Java class. Objects of this type exist only by wrapping a handle
 * that Java already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Cmp.UI.TV.Fragments;

/// <summary>
/// DoNotAcw binds to the existing Java class with this name rather than declaring a new one. The
/// string has to stay in step with _members.
/// </summary>
[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/G", DoNotGenerateAcw=true)]
public sealed class CompatNodeInfoDelegate : global::AndroidX.Core.View.AccessibilityDelegateCompat {
	/// <summary>
	/// Uses new to hide the base property, so this class's own Java class handle is returned
	/// instead of the parent's.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Handing out _members lets inherited members look up methods on this Java class and not on
	/// AccessibilityDelegateCompat.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode",
	                                                          Justification = "Producing a new object is safe; the execution could be trimmed.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member '...' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code",
	                                                          Justification = "Producing a new object is safe; the execution could be trimmed.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Reports this wrapper's Java class handle to the runtime, taken from the same table as
	/// class_ref.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode",
	                                                          Justification = "Producing a new object is safe; the execution could be trimmed.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member '...' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code",
	                                                          Justification = "Producing a new object is safe; the execution could be trimmed.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Reports the managed type paired with that Java class. Since nothing can derive from this
	/// sealed class, it always matches GetType().
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode",
	                                                          Justification = "Producing a new object is safe; the execution could be trimmed.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member '...' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code",
	                                                          Justification = "Producing a new object is safe; the execution could be trimmed.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Internal and handle-based, so callers cannot construct a fresh Java object. They can only
	/// wrap one passed in, with transfer saying how its reference is owned.
	/// </summary>
	internal CompatNodeInfoDelegate (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
		: base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Static and readonly, so it is created once on first use of the type. It resolves and keeps
	/// the Java class and the method IDs named below.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/G", typeof (CompatNodeInfoDelegate));

	/// <summary>
	/// Register binds this method to the Java onInitializeAccessibilityNodeInfo that takes a View
	/// and an AccessibilityNodeInfoCompat and returns void.
	/// </summary>
	[global::Android.Runtime.Register ("onInitializeAccessibilityNodeInfo", "(Landroid/view/View;Landroidx/core/view/accessibility/AccessibilityNodeInfoCompat;)V", "")]
	public sealed override unsafe void OnInitializeAccessibilityNodeInfo (global::Android.Views.View host, global::AndroidX.Core.View.Accessibility.AccessibilityNodeInfoCompat info)
	{
		try {
			// A two-slot stack buffer holds the JNI arguments. Slot 0 is host and slot 1 is info,
			// matching the Java parameter order.
			var __args = stackalloc JniArgumentValue [2];
			// A null wrapper maps to IntPtr.Zero, so Java sees null. A non-null wrapper
			// contributes its live JNI handle.
			__args [0] = new JniArgumentValue (host is null ? IntPtr.Zero : ((global::Java.Lang.Object) host).Handle);
			__args [1] = new JniArgumentValue (info is null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			// The nonvirtual invoke calls exactly this Java class's implementation. The key string
			// is the Register name plus "." plus the signature, and it must match both.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onInitializeAccessibilityNodeInfo.(Landroid/view/View;Landroidx/core/view/accessibility/AccessibilityNodeInfoCompat;)V", this, __args);
		} finally {
			// Placed in finally so that host and info cannot be collected, and their handles
			// freed, until Java has finished with them, even if the call throws.
			GC.KeepAlive (host);
			GC.KeepAlive (info);
		}
	}

}
