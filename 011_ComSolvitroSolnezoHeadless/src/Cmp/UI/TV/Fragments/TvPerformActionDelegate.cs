/*
 * Wraps an existing Java View.AccessibilityDelegate, registered under the class name in the
 * attribute, so that its performAccessibilityAction can be called from managed code. The static
 * members table pins the Java class once, and class_ref, JniPeerMembers and both threshold
 * properties read from it. The single override converts its arguments to JNI values, calls the
 * Java method nonvirtually and passes the boolean back. Only existing Java objects can be wrapped,
 * through the internal constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Cmp.UI.TV.Fragments;

/// <summary>
/// DoNotAcw ties this wrapper to a Java class that must already exist with this name. _members
/// names the same class.
/// </summary>
[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/D", DoNotGenerateAcw=true)]
public sealed class TvPerformActionDelegate : global::Android.Views.View.AccessibilityDelegate {
	/// <summary>
	/// Shadows the base class_ref so this Java class's handle is returned instead of the platform
	/// delegate's.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// The base wrapper reads this to find methods, so returning _members points those lookups at
	/// this Java class.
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
	/// Tells the runtime which JNI class handle this wrapper represents, the same handle class_ref
	/// gives.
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
	/// Tells the runtime the managed type matching the Java class. As the class is sealed, every
	/// instance's runtime type equals it.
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
	/// Internal and the only constructor. It wraps a Java object given by handle, and transfer
	/// states how that reference is owned afterwards.
	/// </summary>
	internal TvPerformActionDelegate (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
		: base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Static and readonly, so it is built once on first use. It resolves the Java class and the
	/// method keyed in the override.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/D", typeof (TvPerformActionDelegate));

	/// <summary>
	/// Register binds this to the Java method (View, int, Bundle) returning boolean. That signature
	/// is why the action is passed as an int.
	/// </summary>
	[global::Android.Runtime.Register ("performAccessibilityAction", "(Landroid/view/View;ILandroid/os/Bundle;)Z", "")]
	public sealed override unsafe bool PerformAccessibilityAction (global::Android.Views.View? host, [global::Android.Runtime.GeneratedEnum] global::Android.Views.Accessibility.Action action, global::Android.OS.Bundle? args)
	{
		try {
			// Three argument slots sit on the stack, filled in the Java order host, action, args.
			var __args = stackalloc JniArgumentValue [3];
			// A null reference argument becomes IntPtr.Zero, seen by Java as null. Otherwise the
			// wrapper's handle goes through.
			__args [0] = new JniArgumentValue (host is null ? IntPtr.Zero : ((global::Java.Lang.Object) host).Handle);
			// Passes the enum's underlying number. For example, an action with value 4096 reaches
			// Java as 4096.
			__args [1] = new JniArgumentValue ((int) action);
			__args [2] = new JniArgumentValue (args is null ? IntPtr.Zero : ((global::Java.Lang.Object) args).Handle);
			// The nonvirtual call runs this Java class's own implementation. Its boolean result,
			// which says whether the action was handled, is returned directly.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("performAccessibilityAction.(Landroid/view/View;ILandroid/os/Bundle;)Z", this, __args);
			return __rm;
		} finally {
			// In finally, this keeps host and args reachable until Java is done with their
			// handles. The int action needs no such guard.
			GC.KeepAlive (host);
			GC.KeepAlive (args);
		}
	}

}
