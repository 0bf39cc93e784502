/*
 * Exposes a Java content provider class to C# so that the Android runtime and managed code share
 * one object. Each override puts its arguments into a stack-allocated JNI argument array, turning
 * strings and string arrays into Java local references. It then calls the Java implementation
 * through the shared _members table and converts the returned reference into a managed value. The
 * temporary references are released in a finally block. The class is sealed, so no managed
 * subclass can take over these calls.
 */
using System;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Java.Interop;
using Uri = Android.Net.Uri;

namespace Com.Salesforce.Marketingcloud
{
    [Obsolete("While this type is 'public', Google considers it internal API and reserves the right to modify or delete it in the future. Use at your own risk.", DiagnosticId = "XAOBS001")]
    [Register("com/salesforce/marketingcloud/MCInitContentProvider", DoNotGenerateAcw = true)]
    public sealed class MCInitContentProvider : ContentProvider
    {
        /// <summary>
        /// Binds this managed type to the Java class by its JNI name. Every constructor and method
        /// below looks up its Java method through this one table, so the name must match the Java
        /// class exactly.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/MCInitContentProvider", typeof(MCInitContentProvider));

        /// <summary>
        /// Raw handle of the Java class object, read from the peer table, for code that needs the
        /// class rather than an instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The binding runtime compares an instance's type with this class and the type below to
        /// decide whether a call may dispatch virtually or must target this class's Java method
        /// directly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the given reference or only borrows it.
        /// </summary>
        internal MCInitContentProvider(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe MCInitContentProvider() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when the Java side created the object and then built this
            // managed peer; making a second Java object here would split the pair.
            if (Handle != IntPtr.Zero)
                return;

            // Start allocates through the Java ()V constructor, using the runtime type to pick the
            // Java class. The handle is bound before Finish so that a callback during Java
            // construction already finds this managed peer.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Forwards delete to Java with the Uri, a selection string and its arguments, and returns
        /// the int that the Java method returns.
        /// </summary>
        [Register("delete", "(Landroid/net/Uri;Ljava/lang/String;[Ljava/lang/String;)I", "")]
        public override unsafe int Delete(Uri p0, string p1, string[] p2)
        {
            // The selection and its argument array become Java local references here and must be
            // freed in the finally block, even if the Java call throws.
            IntPtr nativeSelection = JNIEnv.NewString(p1);
            IntPtr nativeSelectionArgs = JNIEnv.NewArray(p2);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // A null Uri is sent as a null Java reference instead of failing on the managed
                // side.
                args[0] = new JniArgumentValue(p0?.Handle ?? IntPtr.Zero);
                args[1] = new JniArgumentValue(nativeSelection);
                args[2] = new JniArgumentValue(nativeSelectionArgs);
                return _members.InstanceMethods.InvokeAbstractInt32Method("delete.(Landroid/net/Uri;Ljava/lang/String;[Ljava/lang/String;)I", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeSelection);
                // The array is copied back and freed only when p2 is non-null. Copying back makes
                // any element the Java code changed visible in p2.
                if (p2 != null)
                {
                    JNIEnv.CopyArray(nativeSelectionArgs, p2);
                    JNIEnv.DeleteLocalRef(nativeSelectionArgs);
                }
                // Keeps the managed wrappers reachable until the call has returned, so collection
                // cannot finalize them and drop handles that Java is still reading.
                GC.KeepAlive(p0);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Overloads object.GetType by its parameter, so the argument-free GetType() used in the
        /// constructor still resolves to System.Object.GetType.
        /// </summary>
        [Register("getType", "(Landroid/net/Uri;)Ljava/lang/String;", "")]
        public override unsafe string? GetType(Uri p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0?.Handle ?? IntPtr.Zero);
                JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("getType.(Landroid/net/Uri;)Ljava/lang/String;", this, args);
                // TransferLocalRef lets the conversion free the returned Java string reference
                // once it has been copied into a managed string.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        [Register("insert", "(Landroid/net/Uri;Landroid/content/ContentValues;)Landroid/net/Uri;", "")]
        public override unsafe Uri Insert(Uri p0, ContentValues p1)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(p0?.Handle ?? IntPtr.Zero);
                args[1] = new JniArgumentValue(p1?.Handle ?? IntPtr.Zero);
                JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("insert.(Landroid/net/Uri;Landroid/content/ContentValues;)Landroid/net/Uri;", this, args);
                // The returned Uri reference is wrapped as a managed Uri that takes over the local
                // reference.
                return Java.Lang.Object.GetObject<Uri>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Runs the Java onCreate and returns its boolean result unchanged; there are no arguments
        /// to convert or keep alive.
        /// </summary>
        [Register("onCreate", "()Z", "")]
        public override unsafe bool OnCreate()
        {
            return _members.InstanceMethods.InvokeAbstractBooleanMethod("onCreate.()Z", this, null);
        }

        [Register("query", "(Landroid/net/Uri;[Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Landroid/database/Cursor;", "")]
        public override unsafe ICursor Query(Uri p0, string[] p1, string p2, string[] p3, string p4)
        {
            // Builds four temporaries: two arrays and two strings. Each array is copied back and
            // freed only when its managed source is non-null, while both strings are always freed.
            IntPtr nativeProjection = JNIEnv.NewArray(p1);
            IntPtr nativeSelection = JNIEnv.NewString(p2);
            IntPtr nativeSelectionArgs = JNIEnv.NewArray(p3);
            IntPtr nativeSortOrder = JNIEnv.NewString(p4);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(p0?.Handle ?? IntPtr.Zero);
                args[1] = new JniArgumentValue(nativeProjection);
                args[2] = new JniArgumentValue(nativeSelection);
                args[3] = new JniArgumentValue(nativeSelectionArgs);
                args[4] = new JniArgumentValue(nativeSortOrder);
                JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("query.(Landroid/net/Uri;[Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Landroid/database/Cursor;", this, args);
                // The returned reference is wrapped as an ICursor that owns it.
                return Java.Lang.Object.GetObject<ICursor>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                if (p1 != null)
                {
                    JNIEnv.CopyArray(nativeProjection, p1);
                    JNIEnv.DeleteLocalRef(nativeProjection);
                }
                JNIEnv.DeleteLocalRef(nativeSelection);
                if (p3 != null)
                {
                    JNIEnv.CopyArray(nativeSelectionArgs, p3);
                    JNIEnv.DeleteLocalRef(nativeSelectionArgs);
                }
                JNIEnv.DeleteLocalRef(nativeSortOrder);
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
                GC.KeepAlive(p3);
            }
        }

        /// <summary>
        /// Follows the same pattern as Delete, with ContentValues added. ContentValues is passed by
        /// its handle and needs no conversion, only the KeepAlive at the end.
        /// </summary>
        [Register("update", "(Landroid/net/Uri;Landroid/content/ContentValues;Ljava/lang/String;[Ljava/lang/String;)I", "")]
        public override unsafe int Update(Uri p0, ContentValues p1, string p2, string[] p3)
        {
            IntPtr nativeSelection = JNIEnv.NewString(p2);
            IntPtr nativeSelectionArgs = JNIEnv.NewArray(p3);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(p0?.Handle ?? IntPtr.Zero);
                args[1] = new JniArgumentValue(p1?.Handle ?? IntPtr.Zero);
                args[2] = new JniArgumentValue(nativeSelection);
                args[3] = new JniArgumentValue(nativeSelectionArgs);
                return _members.InstanceMethods.InvokeAbstractInt32Method("update.(Landroid/net/Uri;Landroid/content/ContentValues;Ljava/lang/String;[Ljava/lang/String;)I", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeSelection);
                if (p3 != null)
                {
                    JNIEnv.CopyArray(nativeSelectionArgs, p3);
                    JNIEnv.DeleteLocalRef(nativeSelectionArgs);
                }
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
                GC.KeepAlive(p3);
            }
        }
    }
}
