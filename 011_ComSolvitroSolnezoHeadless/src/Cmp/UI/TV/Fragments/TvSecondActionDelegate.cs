/*
 * Gives managed code a wrapper over another existing Java View.AccessibilityDelegate, the class
 * registered in the attribute, limited to performing accessibility actions. A static members table
 * resolves that Java class once and is shared by class_ref, JniPeerMembers and the threshold
 * properties. The override marshals host, action and args into JNI values and returns the Java
 * boolean. Objects are obtained only by wrapping Java handles via the internal constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Cmp.UI.TV.Fragments;

/// <summary>
/// With DoNotAcw, this type attaches to an existing Java class of this name rather than defining
/// one. The name must match the one in _members.
/// </summary>
[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/E", DoNotGenerateAcw=true)]
public sealed class TvSecondActionDelegate : global::Android.Views.View.AccessibilityDelegate {
	/// <summary>
	/// Uses new to hide the parent's class_ref, returning this Java class's handle instead.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Supplying _members makes inherited members resolve Java methods on this class rather than on
	/// View.AccessibilityDelegate.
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
	/// The JNI class handle the runtime associates with this wrapper, identical to class_ref.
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
	/// The managed type for the Java class. Being sealed, this class always has a runtime type
	/// equal to it.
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
	/// The only constructor, and internal. It wraps an already existing Java object, and transfer
	/// says who owns the incoming reference.
	/// </summary>
	internal TvSecondActionDelegate (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
		: base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Built once per type on first use. It holds the Java class and resolves the method IDs named
	/// by the key strings.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/E", typeof (TvSecondActionDelegate));

	/// <summary>
	/// Register links this override to the Java method with signature (View, int, Bundle) returning
	/// boolean.
	/// </summary>
	[global::Android.Runtime.Register ("performAccessibilityAction", "(Landroid/view/View;ILandroid/os/Bundle;)Z", "")]
	public sealed override unsafe bool PerformAccessibilityAction (global::Android.Views.View? host, [global::Android.Runtime.GeneratedEnum] global::Android.Views.Accessibility.Action action, global::Android.OS.Bundle? args)
	{
		try {
			// A three-slot stack buffer holds host, action and args in the Java parameter order.
			var __args = stackalloc JniArgumentValue [3];
			// Null host or args is encoded as IntPtr.Zero, so Java gets null. Non-null values pass
			// their JNI handle.
			__args [0] = new JniArgumentValue (host is null ? IntPtr.Zero : ((global::Java.Lang.Object) host).Handle);
			// The cast takes the enum's integer value to fit the primitive int parameter of the
			// Java signature.
			__args [1] = new JniArgumentValue ((int) action);
			__args [2] = new JniArgumentValue (args is null ? IntPtr.Zero : ((global::Java.Lang.Object) args).Handle);
			// A nonvirtual boolean call runs the Java class's own method. Its result, true when
			// the action was handled, is returned unchanged.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("performAccessibilityAction.(Landroid/view/View;ILandroid/os/Bundle;)Z", this, __args);
			return __rm;
		} finally {
			// Kept in finally so host and args survive until the Java call ends, even on an
			// exception. The value-type action is not affected.
			GC.KeepAlive (host);
			GC.KeepAlive (args);
		}
	}

}
