/*
 * Exposes a Java class and its nested builder class to .NET through JNI. Each managed property or
 * method looks up its Java member by name and signature through a per-class static JniPeerMembers
 * table, and converts strings and object handles across the boundary. A builder comes from its
 * parameterless constructor or from the static NewInstance. SetDataSubjectIdentifier returns a
 * builder so calls can chain, and Build turns the builder into an OTCache; an OTCache can also be
 * constructed directly from a builder. Reads of DataSubjectIdentifier and of the StoredValue
 * fields go to the Java object every time, so the managed side keeps no copy. Java can call back
 * into managed overrides through the static n_ handlers registered for the getter, Build and the
 * setter.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Com.Solvitro.Solnezo.Headless.Public.DataModel
{
	/// <summary>
	/// Managed peer for the Java class named in Register. DoNotGenerateAcw means no Java callable
	/// wrapper is emitted for this type, so the Java class must already exist in the referenced
	/// Java library.
	/// </summary>
	[Register ("com/solvitro/solnezo/headless/Public/DataModel/OTCache", DoNotGenerateAcw=true)]
	public class OTCache : global::Java.Lang.Object {


		/// <summary>
		/// Reads and writes the Java instance field a of type String directly, without calling any
		/// Java accessor. The key pairs the field name with its JNI type signature, and it must
		/// match the Java field exactly or the lookup fails at runtime.
		/// </summary>
		[Register ("a")]
		public string StoredValue {
			get {
				// GetObjectValue returns a local reference. TransferLocalRef lets GetString read
				// it and then release it, so repeated reads do not fill the local reference table.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("a.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A new Java string is created on every assignment. Once SetValue stores it, the
				// Java field holds its own reference, so the local one is deleted in finally even
				// if SetValue throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("a.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw handle of the Java class, resolved through _members. It is internal so other code in
		/// the same assembly can reach the class handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "Trimming doesn't currently support trimming whole assemblies.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared static table lets the base Java.Lang.Object route field and
			// method lookups for this type through the same cached IDs.
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and managed type that
		/// this binding corresponds to when it dispatches calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "Trimming doesn't currently support trimming whole assemblies.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "Trimming doesn't currently support trimming whole assemblies.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer flag decides
		/// how this peer takes over the incoming reference.
		/// </summary>
		protected OTCache (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solvitro.solnezo.headless.Public.DataModel']/class[@name='OTCache']/constructor[@name='OTCache' and count(parameter)=1 and parameter[1][@type='com.solvitro.solnezo.headless.Public.DataModel.OTCache.OTCacheBuilder']]"
		[Register (".ctor", "(Lcom/solvitro/solnezo/headless/Public/DataModel/OTCache$OTCacheBuilder;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "Trimming doesn't currently support trimming whole assemblies.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "https://github.com/dotnet/android-libraries/issues/54")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "https://github.com/dotnet/android-libraries/issues/54")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "https://github.com/dotnet/android-libraries/issues/54")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072", Justification = "<Pending>")]
		public unsafe OTCache (global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTCache.OTCacheBuilder p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists before this constructor body
			// runs, and creating a second one would leave two Java objects behind one peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null builder is passed to Java as a null reference rather than rejected here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// For an exact OTCache the first step builds the Java object. For a managed
				// subclass it only allocates the object, and FinishCreateInstance then runs the
				// Java constructor after SetHandle has tied the object to this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solvitro/solnezo/headless/Public/DataModel/OTCache$OTCacheBuilder;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/solvitro/solnezo/headless/Public/DataModel/OTCache$OTCacheBuilder;)V", this, __args);
			} finally {
				// Keeps the managed builder, and with it the Java reference whose raw handle sits
				// in __args, from being collected before the JNI call completes.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getDataSubjectIdentifier, created on the first
		/// request and reused afterwards.
		/// </summary>
		static Delegate? cb_getDataSubjectIdentifier;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the DataSubjectIdentifier getter. The runtime looks
		/// it up by that name when it registers the native method for a managed subclass.
		/// </summary>
		static Delegate GetGetDataSubjectIdentifierHandler ()
		{
			if (cb_getDataSubjectIdentifier == null)
				cb_getDataSubjectIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataSubjectIdentifier);
			return cb_getDataSubjectIdentifier;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for the Java receiver without taking
		/// over its reference, reads the possibly overridden property, and returns a new local Java
		/// string that the JVM releases when the native call returns.
		/// </summary>
		static IntPtr n_GetDataSubjectIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DataSubjectIdentifier);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read makes a JNI call and converts the returned Java string, taking ownership of
		/// its local reference.
		/// </summary>
		public virtual unsafe global::System.String? DataSubjectIdentifier {
			[Register ("getDataSubjectIdentifier", "()Ljava/lang/String;", "GetGetDataSubjectIdentifierHandler")]
			get {
				const string __id = "getDataSubjectIdentifier.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Per-class table keyed by the Java class name. It resolves and caches the class, field
		/// and method IDs used by every member of OTCache above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/DataModel/OTCache", typeof (OTCache));

		/// <summary>
		/// Managed peer for the nested Java builder class. Its members reach Java through its own
		/// _members table, not the outer class's table.
		/// </summary>
		[Register ("com/solvitro/solnezo/headless/Public/DataModel/OTCache$OTCacheBuilder", DoNotGenerateAcw=true)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "Trimming doesn't currently support trimming whole assemblies.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "https://github.com/dotnet/android-libraries/issues/54")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "https://github.com/dotnet/android-libraries/issues/54")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "https://github.com/dotnet/android-libraries/issues/54")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2087", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2060", Justification = "<Pending>")]
		public class OTCacheBuilder : global::Java.Lang.Object {

			// Same direct access to a String field a as on OTCache, but on the builder's Java
			// class. The two fields are separate, and nothing here copies one to the other.
			[Register ("a")]
			public string StoredValue {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("a.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("a.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			// Same role as the matching overrides on OTCache, here scoped to the builder's Java
			// class.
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

			protected OTCacheBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Delegate that lets Java reach a managed override of Build through n_Build.
			static Delegate? cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			// Converts the OTCache returned by the managed Build into a new local JNI handle for
			// Java to receive.
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTCache.OTCacheBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169



			// Calls the Java build method and wraps the returned reference, reusing the existing
			// managed peer for that Java object when there is one.
			[Register ("build", "()Lcom/solvitro/solnezo/headless/Public/DataModel/OTCache;", "GetBuildHandler")]
			public virtual unsafe global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTCache? Build ()
			{
				const string __id = "build.()Lcom/solvitro/solnezo/headless/Public/DataModel/OTCache;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTCache> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}



			// Same two-step creation as the OTCache constructor, but with no arguments to pass.
			[Register (".ctor", "()V", "")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "https://github.com/dotnet/android-libraries/issues/54")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.ManagedPeerType' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code.", Justification = "Trimming doesn't currently support trimming whole assemblies.")]
			public unsafe OTCacheBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}


			// Static alternative to the constructor that asks Java for a builder. It goes through
			// StaticMethods, so no managed instance is needed, and it wraps whatever reference
			// Java returns, including null.
			[Register ("newInstance", "()Lcom/solvitro/solnezo/headless/Public/DataModel/OTCache$OTCacheBuilder;", "")]
			public static unsafe global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTCache.OTCacheBuilder? NewInstance ()
			{
				const string __id = "newInstance.()Lcom/solvitro/solnezo/headless/Public/DataModel/OTCache$OTCacheBuilder;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTCache.OTCacheBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Delegate for Java-to-managed calls of setDataSubjectIdentifier, created on the first
			// request and reused afterwards.
			static Delegate? cb_setDataSubjectIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
			[Obsolete]
			static Delegate GetSetDataSubjectIdentifier_Ljava_lang_String_Handler ()
			{
				if (cb_setDataSubjectIdentifier_Ljava_lang_String_ == null)
					cb_setDataSubjectIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDataSubjectIdentifier_Ljava_lang_String_);
				return cb_setDataSubjectIdentifier_Ljava_lang_String_;
			}

			// Reads the Java string argument with DoNotTransfer because the JVM owns argument
			// references. It then returns the builder that the managed method gives back as a new
			// local handle.
			[Obsolete]
			static IntPtr n_SetDataSubjectIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTCache.OTCacheBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetDataSubjectIdentifier (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Marked obsolete so callers get a compiler warning. It still forwards to Java and
			// returns the builder that Java returns, which lets calls chain.
			[Obsolete ("deprecated")]
			[Register ("setDataSubjectIdentifier", "(Ljava/lang/String;)Lcom/solvitro/solnezo/headless/Public/DataModel/OTCache$OTCacheBuilder;", "GetSetDataSubjectIdentifier_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTCache.OTCacheBuilder? SetDataSubjectIdentifier (string? p0)
			{
				const string __id = "setDataSubjectIdentifier.(Ljava/lang/String;)Lcom/solvitro/solnezo/headless/Public/DataModel/OTCache$OTCacheBuilder;";
				// The Java copy of p0 is created before the call and deleted in finally after Java
				// returns, whether or not the call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Solvitro.Solnezo.Headless.Public.DataModel.OTCache.OTCacheBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Table keyed by the nested Java class name, using the $ separator. It caches the
			// builder's own field and method IDs.
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/solvitro/solnezo/headless/Public/DataModel/OTCache$OTCacheBuilder", typeof (OTCacheBuilder));
		}
	}
}
