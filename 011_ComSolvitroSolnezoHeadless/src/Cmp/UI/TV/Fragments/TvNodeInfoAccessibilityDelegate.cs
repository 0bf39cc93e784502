/*
 * Wraps an existing platform View.AccessibilityDelegate, the Java class named in the attribute,
 * and exposes two of its callbacks. One callback fills in node info and the other performs an
 * action. Both reach Java through the same static members table, which the class handle, threshold
 * properties and JniPeerMembers also return. Each override builds JNI arguments on the stack,
 * calls the Java method nonvirtually and holds its reference arguments alive until the call ends.
 * Instances only come from wrapping Java handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Cmp.UI.TV.Fragments;

/// <summary>
/// DoNotAcw makes this a binding to a Java class already in the app under this name. The same name
/// appears in _members and must match.
/// </summary>
[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/B", DoNotGenerateAcw=true)]
public sealed class TvNodeInfoAccessibilityDelegate : global::Android.Views.View.AccessibilityDelegate {
	/// <summary>
	/// Hides the inherited class_ref so it yields this Java class's handle instead of the platform
	/// base class's.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returning _members routes inherited method lookups to this Java class.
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
	/// The Java class handle the runtime pairs with this wrapper, read from the same table as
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
	/// The managed type for that Java class. Because the type is sealed, it always equals the
	/// instance's runtime type.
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
	/// This is the only constructor. It takes a handle to a Java object that already exists,
	/// together with the ownership mode of that reference.
	/// </summary>
	internal TvNodeInfoAccessibilityDelegate (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
		: base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Created once per type on first use. Both overrides resolve their Java method IDs through it
	/// by "name.signature" keys.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/B", typeof (TvNodeInfoAccessibilityDelegate));

	/// <summary>
	/// Binds to the platform form of onInitializeAccessibilityNodeInfo, which takes
	/// android.view.accessibility.AccessibilityNodeInfo rather than the compat type.
	/// </summary>
	[global::Android.Runtime.Register ("onInitializeAccessibilityNodeInfo", "(Landroid/view/View;Landroid/view/accessibility/AccessibilityNodeInfo;)V", "")]
	public sealed override unsafe void OnInitializeAccessibilityNodeInfo (global::Android.Views.View? host, global::Android.Views.Accessibility.AccessibilityNodeInfo? info)
	{
		try {
			// There are two stack slots, host then info, matching the Java parameter order.
			var __args = stackalloc JniArgumentValue [2];
			// Both parameters are nullable here. A null one is passed as IntPtr.Zero, and Java
			// receives null.
			__args [0] = new JniArgumentValue (host is null ? IntPtr.Zero : ((global::Java.Lang.Object) host).Handle);
			__args [1] = new JniArgumentValue (info is null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			// The key string combines the Register name and signature with a dot. The nonvirtual
			// call runs exactly the method this Java class declares.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onInitializeAccessibilityNodeInfo.(Landroid/view/View;Landroid/view/accessibility/AccessibilityNodeInfo;)V", this, __args);
		} finally {
			// In finally, this keeps both wrappers and their handles alive until the Java call has
			// returned or thrown.
			GC.KeepAlive (host);
			GC.KeepAlive (info);
		}
	}

	/// <summary>
	/// Binds to performAccessibilityAction taking a View, an int and a Bundle and returning a
	/// boolean.
	/// </summary>
	[global::Android.Runtime.Register ("performAccessibilityAction", "(Landroid/view/View;ILandroid/os/Bundle;)Z", "")]
	public sealed override unsafe bool PerformAccessibilityAction (global::Android.Views.View? host, [global::Android.Runtime.GeneratedEnum] global::Android.Views.Accessibility.Action action, global::Android.OS.Bundle? args)
	{
		try {
			// There are three stack slots in Java order: host, the action as an int, then args.
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (host is null ? IntPtr.Zero : ((global::Java.Lang.Object) host).Handle);
			// The cast yields the enum's numeric value, because the JNI signature expects a
			// primitive int.
			__args [1] = new JniArgumentValue ((int) action);
			__args [2] = new JniArgumentValue (args is null ? IntPtr.Zero : ((global::Java.Lang.Object) args).Handle);
			// Java's boolean result, true when the action was handled per the Android contract, is
			// returned as is.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("performAccessibilityAction.(Landroid/view/View;ILandroid/os/Bundle;)Z", this, __args);
			return __rm;
		} finally {
			// Only host and args are kept alive. The action was copied by value into its slot.
			GC.KeepAlive (host);
			GC.KeepAlive (args);
		}
	}

}
