/*
 * Wraps an existing Java View.AccessibilityDelegate, the class registered in the attribute, to
 * expose its performAccessibilityAction to managed code. A static peer-members table fixes the
 * Java class once, and the class handle, threshold properties and JniPeerMembers all read from it.
 * The override packs host, action and args into JNI arguments and returns the Java boolean result
 * unchanged. New instances only arise from wrapping a Java handle through the internal
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Cmp.UI.TV.Fragments;

/// <summary>
/// DoNotAcw means this maps onto a Java class already present under this name. _members repeats the
/// same name, so the two must agree.
/// </summary>
[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/C", DoNotGenerateAcw=true)]
public sealed class TvActionAccessibilityDelegate : global::Android.Views.View.AccessibilityDelegate {
	/// <summary>
	/// Hides the inherited class_ref so that this Java class's handle is returned rather than
	/// View.AccessibilityDelegate's.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Exposes _members so base-class calls resolve against this Java class and not the Android
	/// base class.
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
	/// The JNI class handle the runtime should treat as this wrapper's class, the same handle
	/// class_ref returns.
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
	/// The managed type that pairs with the Java class. For this sealed class it always equals the
	/// instance's own type.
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
	/// This is the sole constructor, and it is internal. It adopts an existing Java object, and
	/// transfer decides what happens to the incoming reference.
	/// </summary>
	internal TvActionAccessibilityDelegate (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
		: base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Initialised once per type on first use. It caches the Java class and resolves the method
	/// named by the key string in the override.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/C", typeof (TvActionAccessibilityDelegate));

	[global::Android.Runtime.Register ("performAccessibilityAction", "(Landroid/view/View;ILandroid/os/Bundle;)Z", "")]
	public sealed override unsafe bool PerformAccessibilityAction (global::Android.Views.View? host, [global::Android.Runtime.GeneratedEnum] global::Android.Views.Accessibility.Action action, global::Android.OS.Bundle? args)
	{
		try {
			// Three stack slots hold the arguments, in Java order: host, action, args.
			var __args = stackalloc JniArgumentValue [3];
			// A null host or args is sent as IntPtr.Zero, which Java reads as null.
			__args [0] = new JniArgumentValue (host is null ? IntPtr.Zero : ((global::Java.Lang.Object) host).Handle);
			// The enum is cast to its int value because the Java parameter is a primitive int. For
			// example, an action whose value is 16 is passed as 16.
			__args [1] = new JniArgumentValue ((int) action);
			__args [2] = new JniArgumentValue (args is null ? IntPtr.Zero : ((global::Java.Lang.Object) args).Handle);
			// The nonvirtual boolean call runs this Java class's own method. Per the Android
			// contract, its result reports whether the action was handled, and it is returned
			// unchanged.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("performAccessibilityAction.(Landroid/view/View;ILandroid/os/Bundle;)Z", this, __args);
			return __rm;
		} finally {
			// Only the two reference arguments need keeping alive, since action travels by value.
			// Doing it in finally covers a throwing call too.
			GC.KeepAlive (host);
			GC.KeepAlive (args);
		}
	}

}
