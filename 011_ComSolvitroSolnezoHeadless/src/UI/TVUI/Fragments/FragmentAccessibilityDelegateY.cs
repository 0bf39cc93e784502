/*
 * Wraps the Java class fragments/Y, an AccessibilityDelegate subclass, as a sealed managed peer
 * driven by one static member table of JNI names and signatures. A Java instance is created from a
 * FragmentAccessibilityTarget by allocating it, binding it to the peer and then running its
 * constructor. Target reads and writes a Java field of that same Java type.
 * PerformAccessibilityAction forwards accessibility actions to the Java code and passes back its
 * result.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.UI.TVUI.Fragments
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solvitro.solnezo.headless.UI.TVUI.fragments']/class[@name='Y']"
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/UI/TVUI/fragments/Y", DoNotGenerateAcw=true)]
	public sealed class FragmentAccessibilityDelegateY : global::Android.Views.View.AccessibilityDelegate {

		/// <java-name>
		/// a
		/// </java-name>
		[Register ("a")]
		public global::Com.Solvitro.Solnezo.Headless.UI.TVUI.Fragments.FragmentAccessibilityTarget Target {
			// Reads Java field a and wraps the resulting local reference. GetObject takes
			// ownership of that reference under TransferLocalRef and frees it. A null field value
			// yields null regardless of the non-nullable declaration.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.UI.TVUI.Fragments.FragmentAccessibilityTarget> (_members.InstanceFields.GetObjectValue ("a.Lcom/solvitro/solnezo/headless/UI/TVUI/fragments/U;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// Local reference for the value to store; a null value gives IntPtr.Zero, so the
				// field becomes Java null.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("a.Lcom/solvitro/solnezo/headless/UI/TVUI/fragments/U;", this, new JniObjectReference (native_value));
				} finally {
					// Always released, even when SetValue fails; the Java field holds its own
					// reference, so dropping this temporary one is correct.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw JNI class handle for Y, held by the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the base peer machinery use this class's member table, so lookups target Java
		/// class Y.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle given to the base, the same value class_ref returns.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type the member table associates with Java class Y.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared across all instances; it caches the IDs resolved from the name-plus-signature
		/// strings used in this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/UI/TVUI/fragments/Y", typeof (FragmentAccessibilityDelegateY));

		/// <summary>
		/// Wraps an already existing Java object; transfer sets whether this peer owns the
		/// reference.
		/// </summary>
		internal FragmentAccessibilityDelegateY (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Makes a new Java Y object from p0. Handle begins as zero, and a non-zero Handle means
		/// the peer is already bound to a Java object, so nothing more is created.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:Constructor has 'UnconditionalSuppressMessageAttribute' attribute, but it doesn't override the base and has risk of failing at runtime.", Justification = "<Pending>")]
		[Register (".ctor", "(Lcom/solvitro/solnezo/headless/UI/TVUI/fragments/U;)V", "")]
		public unsafe FragmentAccessibilityDelegateY (global::Com.Solvitro.Solnezo.Headless.UI.TVUI.Fragments.FragmentAccessibilityTarget p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocation, binding and construction are split so that this peer holds the Java
				// object's handle before FinishCreateInstance runs the constructor with p0 on it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solvitro/solnezo/headless/UI/TVUI/fragments/U;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/solvitro/solnezo/headless/UI/TVUI/fragments/U;)V", this, __args);
			} finally {
				// Keeps the wrapper behind p0's raw handle alive until both creation calls are
				// done.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.UI.TVUI.fragments']/class[@name='Y']/method[@name='performAccessibilityAction' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='int'] and parameter[3][@type='android.os.Bundle']]"
		[Register ("performAccessibilityAction", "(Landroid/view/View;ILandroid/os/Bundle;)Z", "")]
		public sealed override unsafe bool PerformAccessibilityAction (global::Android.Views.View? p0, [global::Android.Runtime.GeneratedEnum] global::Android.Views.Accessibility.Action p1, global::Android.OS.Bundle? p2)
		{
			// Sealed override passing an accessibility action for a view to the Java
			// implementation of class Y.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((int) p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Calls the method declared on Y without virtual dispatch; the boolean Java
				// returns goes straight back to the caller.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("performAccessibilityAction.(Landroid/view/View;ILandroid/os/Bundle;)Z", this, __args);
				return __rm;
			} finally {
				// Keeps the view and bundle wrappers alive for the duration of the call; the
				// action is a copied int.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

	}
}
