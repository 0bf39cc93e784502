/*
 * Gives managed code a peer for a Java LinearLayoutManager subclass. A single static member table,
 * keyed by the Java class name, resolves the class and the onLayoutChildren method on first use.
 * The one override forwards layout calls straight to the Java implementation. Instances can only
 * be created by wrapping an existing Java object through the internal handle constructor, since no
 * public constructor exists here.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Solvitro.Solnezo.Headless.UI.Helper
{
	/// <java-name>
	/// com/solvitro/solnezo/headless/UI/Helper/CustomLinearLayoutManager
	/// </java-name>
	[global::Android.Runtime.Register ("com/solvitro/solnezo/headless/UI/Helper/CustomLinearLayoutManager", DoNotGenerateAcw=true)]
	public sealed class CustomLinearLayoutManager : global::AndroidX.RecyclerView.Widget.LinearLayoutManager {

		/// <summary>
		/// Returns the raw JNI handle of the Java class held by the shared member table; no new
		/// reference is created on each read.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base peer machinery this class's member table, so field and method lookups
		/// made through the base resolve against this Java class rather than the parent's.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the same Java class handle as class_ref to the base, read from the shared member
		/// table.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type paired with the Java class in the member table, keeping it in
		/// step with ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One table shared by every instance: it pairs the JNI class name with this managed type
		/// and caches the IDs it looks up from the name-plus-signature strings below, so each
		/// lookup happens once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/UI/Helper/CustomLinearLayoutManager", typeof (CustomLinearLayoutManager));

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes ownership of the
		/// given reference or leaves it with the caller.
		/// </summary>
		internal CustomLinearLayoutManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solvitro.solnezo.headless.UI.Helper']/class[@name='CustomLinearLayoutManager']/method[@name='onLayoutChildren' and count(parameter)=2 and parameter[1][@type='androidx.recyclerview.widget.RecyclerView.Recycler'] and parameter[2][@type='androidx.recyclerview.widget.RecyclerView.State']]"
		[Register ("onLayoutChildren", "(Landroidx/recyclerview/widget/RecyclerView$Recycler;Landroidx/recyclerview/widget/RecyclerView$State;)V", "")]
		public sealed override unsafe void OnLayoutChildren (global::AndroidX.RecyclerView.Widget.RecyclerView.Recycler? p0, global::AndroidX.RecyclerView.Widget.RecyclerView.State? p1)
		{
			// Sealed override: the managed RecyclerView layout call lands here and is passed on to
			// Java, and no managed subclass can replace it.
			try {
				// Two stack slots, one for each JNI parameter in declaration order; the buffer
				// lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null recycler or state becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Nonvirtual call: it runs the onLayoutChildren body declared on this Java class,
				// selected by the exact JNI signature string, instead of dispatching through the
				// object's runtime class.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onLayoutChildren.(Landroidx/recyclerview/widget/RecyclerView$Recycler;Landroidx/recyclerview/widget/RecyclerView$State;)V", this, __args);
			} finally {
				// Keeps both wrappers alive until the JNI call returns. Otherwise a collection
				// during the call could release the Java references whose raw handles sit in the
				// argument buffer.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}
