/*
 * Wraps an existing Java accessibility delegate, the Java class named in the Register attribute,
 * so managed code can hold it and ask it to fill in node info. One static peer-members table
 * resolves that Java class once, and JniPeerMembers, ThresholdClass and ThresholdType all hand
 * that table to the base wrapper. The single override passes its arguments straight through to the
 * Java implementation. Instances come only from existing Java handles, through the internal
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.Cmp.UI.TV.Fragments;

/// <summary>
/// With DoNotAcw set to true, this type binds to a Java class that must already exist in the app
/// instead of creating one. Every member lookup below depends on this exact class name string.
/// </summary>
[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/F", DoNotGenerateAcw=true)]
public sealed class CompatNodeInfoAccessibilityDelegate : global::AndroidX.Core.View.AccessibilityDelegateCompat {
	/// <summary>
	/// Hides the base class_ref, so code typed to this class gets the handle of this Java class
	/// rather than the handle of AccessibilityDelegateCompat.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returning _members makes the base wrapper resolve methods against this Java class instead of
	/// the parent's table.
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
	/// Gives the runtime the JNI class handle this wrapper stands for. It reads the same handle as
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
	/// Gives the managed type that matches the Java class. Because the class is sealed, an
	/// instance's runtime type always equals this value.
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
	/// This is the only constructor. It wraps a Java object that already exists, and transfer
	/// states who owns the incoming JNI reference after wrapping.
	/// </summary>
	internal CompatNodeInfoAccessibilityDelegate (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
		: base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Built once per type on first use. It holds the Java class and resolves methods by the
	/// "name.signature" strings used below.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solvitro/solnezo/headless/cmp/ui/tv/fragments/F", typeof (CompatNodeInfoAccessibilityDelegate));

	/// <summary>
	/// Register ties this override to the Java method with this JNI signature: void, taking a View
	/// and an AccessibilityNodeInfoCompat.
	/// </summary>
	[global::Android.Runtime.Register ("onInitializeAccessibilityNodeInfo", "(Landroid/view/View;Landroidx/core/view/accessibility/AccessibilityNodeInfoCompat;)V", "")]
	public sealed override unsafe void OnInitializeAccessibilityNodeInfo (global::Android.Views.View host, global::AndroidX.Core.View.Accessibility.AccessibilityNodeInfoCompat info)
	{
		try {
			// Two JNI argument slots sit on the stack, in the order of the Java signature: host
			// first, then info.
			var __args = stackalloc JniArgumentValue [2];
			// A null argument becomes IntPtr.Zero, which Java receives as null. Otherwise the
			// wrapper's JNI handle is passed.
			__args [0] = new JniArgumentValue (host is null ? IntPtr.Zero : ((global::Java.Lang.Object) host).Handle);
			__args [1] = new JniArgumentValue (info is null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			// A nonvirtual call runs the method as this Java class declares it, without
			// dispatching to overrides. The lookup key must equal the Register name and signature
			// joined by a dot.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onInitializeAccessibilityNodeInfo.(Landroid/view/View;Landroidx/core/view/accessibility/AccessibilityNodeInfoCompat;)V", this, __args);
		} finally {
			// Runs in finally, so both wrappers stay reachable until the JNI call returns or
			// throws. This keeps their handles from being released while Java still uses them.
			GC.KeepAlive (host);
			GC.KeepAlive (info);
		}
	}

}
