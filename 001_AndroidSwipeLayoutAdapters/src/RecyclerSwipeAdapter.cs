/*
 * Lets a Java-side abstract swipe adapter for RecyclerView be used and subclassed from .NET.
 * Managed members forward to the Java implementation through _members, using "name.signature"
 * keys. The static n_ methods take calls that arrive from Java, look up the managed peer and call
 * the managed member, so C# overrides run. Each Get…Handler method builds the delegate for one n_
 * method the first time it is asked for, keeps it in a static field, and is named in a Register
 * attribute. The constructor must create or adopt the Java peer before any forwarded call, because
 * each call uses this object's handle.
 */
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Java.Interop;
using Java.Lang;
using System;

namespace AndroidSwipeLayout.Adapters
{
    /// <summary>
    /// Binds to an existing Java class. DoNotGenerateAcw tells the build to emit no Java wrapper
    /// for this type. Subclasses implement the abstract members, and calls from either side end in
    /// the same managed overrides.
    /// </summary>
    [global::Android.Runtime.Register("com/norderel/swipe/adapters/RecyclerSwipeAdapter", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new global::System.String[]{"VH extends androidx.recyclerview.widget.RecyclerView.ViewHolder"})]
    public abstract class RecyclerSwipeAdapter : RecyclerView.Adapter, AndroidSwipeLayout.Interfaces.ISwipeAdapterInterface, IJavaObject, IDisposable, IJavaPeerable, AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterface
    {

        // Null until GetOnCreateViewHolder_Landroid_view_ViewGroup_IHandler first runs, then
        // reused for every later request.
        static Delegate? cb_onCreateViewHolder_Landroid_view_ViewGroup_I;
        // Abstract, so each Java call to onCreateViewHolder on this object reaches the subclass
        // through n_OnCreateViewHolder_Landroid_view_ViewGroup_I. The int from Java is passed
        // through unchanged.
        [Register ("onCreateViewHolder", "(Landroid/view/ViewGroup;I)Landroidx/recyclerview/widget/RecyclerView$ViewHolder;", "GetOnCreateViewHolder_Landroid_view_ViewGroup_IHandler")]
        public abstract override RecyclerView.ViewHolder? OnCreateViewHolder (ViewGroup parent, int position);

        // Lazily wraps the static n_ method with JNINativeWrapper.CreateDelegate. Because the
        // result is cached, every later request returns the same delegate.
        static Delegate GetOnCreateViewHolder_Landroid_view_ViewGroup_IHandler ()
        {
            if (cb_onCreateViewHolder_Landroid_view_ViewGroup_I == null)
                cb_onCreateViewHolder_Landroid_view_ViewGroup_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnCreateViewHolder_Landroid_view_ViewGroup_I);
            return cb_onCreateViewHolder_Landroid_view_ViewGroup_I;
        }

        // Java calls this method. Both handles are borrowed from the JNI caller, so DoNotTransfer
        // leaves them alone. The returned holder goes back as a new local reference for the
        // caller.
        static IntPtr n_OnCreateViewHolder_Landroid_view_ViewGroup_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.OnCreateViewHolder (p0, p1));
        }

        // Cached delegate for the bind callback, filled on first use by its handler method.
        static Delegate? cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I;
        [Register ("onBindViewHolder", "(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V", "GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler")]
        public abstract override void OnBindViewHolder (RecyclerView.ViewHolder viewHolder, int position);

        static Delegate GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler ()
        {
            if (cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I == null)
                cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I);
            return cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I;
        }

        // Resolves the adapter and the holder from borrowed handles, then runs the managed
        // OnBindViewHolder with the position unchanged. Nothing is returned to Java.
        static void n_OnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnBindViewHolder (p0, p1);
        }

        // Maps to the Java instance field named in the attribute, as it stands. The id string
        // inside the getter and setter must match that field's name and type descriptor exactly,
        // or the lookup fails at run time.
        [Register ("mItemManger")]
        public global::AndroidSwipeLayout.Implements.SwipeItemMangerImpl MItemManager
        {
            get {
                const string __id = "mItemManger.Lcom/norderel/swipe/implments/SwipeItemMangerImpl;";
                // Reads the object field through JNI. TransferLocalRef on the next line hands the
                // returned local reference to the wrapper, which then owns it.
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::AndroidSwipeLayout.Implements.SwipeItemMangerImpl> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            set {
                const string __id = "mItemManger.Lcom/norderel/swipe/implments/SwipeItemMangerImpl;";
                // Makes a local reference for the value. The finally block deletes it even if
                // SetValue throws, so repeated sets do not fill the JNI local reference table.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

#pragma warning disable 0169
        static Delegate? cb_getMode;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetGetModeHandler ()
        {
            if (cb_getMode == null)
                cb_getMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMode);
            return cb_getMode;
        }

        // Lets a Java call to getMode reach the managed Mode getter, including a subclass
        // override. The result goes back as a local handle.
        static IntPtr n_GetMode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Mode);
        }
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate? cb_setMode_Lcom_norderel_swipe_util_Attributes_Mode_;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetSetMode_Lcom_norderel_swipe_util_Attributes_Mode_Handler ()
        {
            if (cb_setMode_Lcom_norderel_swipe_util_Attributes_Mode_ == null)
                cb_setMode_Lcom_norderel_swipe_util_Attributes_Mode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMode_Lcom_norderel_swipe_util_Attributes_Mode_);
            return cb_setMode_Lcom_norderel_swipe_util_Attributes_Mode_;
        }

        // Resolves the Mode object from a borrowed handle and assigns it through the managed
        // setter, so an override of Mode also sees sets made from Java.
        static void n_SetMode_Lcom_norderel_swipe_util_Attributes_Mode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var mode = global::Java.Lang.Object.GetObject<global::AndroidSwipeLayout.Util.Attributes.Mode> (native_mode, JniHandleOwnership.DoNotTransfer)!;
            __this.Mode = mode;
        }
#pragma warning restore 0169

        // The base call passes IntPtr.Zero, so no Java object exists yet unless the runtime
        // already attached one.
        [Register (".ctor", "()V", "")]
        public unsafe RecyclerSwipeAdapter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when the Java side created the object before this constructor
            // ran. Returning here avoids making a second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passes the runtime type so that a subclass gets an instance of its own Java
                // class rather than of this base class.
                JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                // The handle is set before FinishCreateInstance runs the Java ()V constructor. Any
                // callback that constructor makes into overrides can then find this managed peer.
                SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Virtual call to the Java getMode and setMode. A null value is sent as a zero handle,
        // which Java receives as null.
        public virtual unsafe global::AndroidSwipeLayout.Util.Attributes.Mode Mode
        {
            [Register ("getMode", "()Lcom/norderel/swipe/util/Attributes$Mode;", "GetGetModeHandler")]
            get {
                const string __id = "getMode.()Lcom/norderel/swipe/util/Attributes$Mode;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::AndroidSwipeLayout.Util.Attributes.Mode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register ("setMode", "(Lcom/norderel/swipe/util/Attributes$Mode;)V", "GetSetMode_Lcom_norderel_swipe_util_Attributes_Mode_Handler")]
            set {
                const string __id = "setMode.(Lcom/norderel/swipe/util/Attributes$Mode;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value alive until the JNI call returns. Otherwise the raw handle in
                    // __args could be collected or released mid-call.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

#pragma warning disable 0169
        static Delegate? cb_getOpenItems;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetGetOpenItemsHandler ()
        {
            if (cb_getOpenItems == null)
                cb_getOpenItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOpenItems);
            return cb_getOpenItems;
        }

        static IntPtr n_GetOpenItems (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Turns the managed list returned by OpenItems into a Java list handle for the Java
            // caller.
            return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.OpenItems);
        }
#pragma warning restore 0169

        // Wraps the returned java.util.List in a JavaList of Java Integer, so reads go through to
        // the Java list and are not copied out.
        public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> OpenItems
        {
            [Register ("getOpenItems", "()Ljava/util/List;", "GetGetOpenItemsHandler")]
            get {
                const string __id = "getOpenItems.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

#pragma warning disable 0169
        static Delegate? cb_getOpenLayouts;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetGetOpenLayoutsHandler ()
        {
            if (cb_getOpenLayouts == null)
                cb_getOpenLayouts = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOpenLayouts);
            return cb_getOpenLayouts;
        }

        static IntPtr n_GetOpenLayouts (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Same conversion as for OpenItems, but for SwipeLayout elements.
            return global::Android.Runtime.JavaList<AndroidSwipeLayout.SwipeLayout>.ToLocalJniHandle (__this.OpenLayouts);
        }
#pragma warning restore 0169

        // Calls the Java getOpenLayouts and wraps the returned list. The wrapper owns the local
        // reference because of TransferLocalRef.
        public virtual unsafe global::System.Collections.Generic.IList<global::AndroidSwipeLayout.SwipeLayout> OpenLayouts
        {
            [Register ("getOpenLayouts", "()Ljava/util/List;", "GetGetOpenLayoutsHandler")]
            get {
                const string __id = "getOpenLayouts.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Android.Runtime.JavaList<global::AndroidSwipeLayout.SwipeLayout>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

#pragma warning disable 0169
        static Delegate? cb_closeAllExcept_Lcom_norderel_swipe_SwipeLayout_;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetCloseAllExcept_Lcom_norderel_swipe_SwipeLayout_Handler ()
        {
            if (cb_closeAllExcept_Lcom_norderel_swipe_SwipeLayout_ == null)
                cb_closeAllExcept_Lcom_norderel_swipe_SwipeLayout_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CloseAllExcept_Lcom_norderel_swipe_SwipeLayout_);
            return cb_closeAllExcept_Lcom_norderel_swipe_SwipeLayout_;
        }

        // Resolves the layout from a borrowed handle and runs the managed CloseAllExcept, so an
        // override in C# handles Java-side calls.
        static void n_CloseAllExcept_Lcom_norderel_swipe_SwipeLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layout)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var layout = global::Java.Lang.Object.GetObject<AndroidSwipeLayout.SwipeLayout> (native_layout, JniHandleOwnership.DoNotTransfer)!;
            __this.CloseAllExcept (layout);
        }
#pragma warning restore 0169

        // Forwards to the Java closeAllExcept. A null layout is sent as a zero handle; what Java
        // does with it is up to the Java implementation.
        [Register ("closeAllExcept", "(Lcom/norderel/swipe/SwipeLayout;)V", "GetCloseAllExcept_Lcom_norderel_swipe_SwipeLayout_Handler")]
        public virtual unsafe void CloseAllExcept (global::AndroidSwipeLayout.SwipeLayout? layout)
        {
            const string __id = "closeAllExcept.(Lcom/norderel/swipe/SwipeLayout;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((layout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) layout).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps layout reachable until the call returns, because only its raw handle was
                // placed in __args.
                global::System.GC.KeepAlive (layout);
            }
        }

#pragma warning disable 0169
        static Delegate? cb_closeAllItems;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetCloseAllItemsHandler ()
        {
            if (cb_closeAllItems == null)
                cb_closeAllItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseAllItems);
            return cb_closeAllItems;
        }

        static void n_CloseAllItems (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards a Java-side closeAllItems to the managed method, so a subclass override is
            // used.
            __this.CloseAllItems ();
        }
#pragma warning restore 0169

        // Takes no arguments, so a null argument pointer is passed to the Java method.
        [Register ("closeAllItems", "()V", "GetCloseAllItemsHandler")]
        public virtual unsafe void CloseAllItems ()
        {
            const string __id = "closeAllItems.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

#pragma warning disable 0169
        static Delegate? cb_closeItem_I;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetCloseItem_IHandler ()
        {
            if (cb_closeItem_I == null)
                cb_closeItem_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_CloseItem_I);
            return cb_closeItem_I;
        }

        // The position arrives as a plain int and needs no conversion.
        static void n_CloseItem_I (IntPtr jnienv, IntPtr native__this, int position)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.CloseItem (position);
        }
#pragma warning restore 0169

        // Packs position as the only JNI argument in stack memory and calls the Java closeItem
        // virtually.
        [Register ("closeItem", "(I)V", "GetCloseItem_IHandler")]
        public virtual unsafe void CloseItem (int position)
        {
            const string __id = "closeItem.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (position);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

#pragma warning disable 0169
        static Delegate? cb_isOpen_I;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetIsOpen_IHandler ()
        {
            if (cb_isOpen_I == null)
                cb_isOpen_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsOpen_I);
            return cb_isOpen_I;
        }

        static bool n_IsOpen_I (IntPtr jnienv, IntPtr native__this, int position)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The bool from IsOpen goes straight back to Java, because the delegate type returns a
            // JNI boolean.
            return __this.IsOpen (position);
        }
#pragma warning restore 0169

        // Asks the Java isOpen for the given position. InvokeVirtualBooleanMethod returns the Java
        // boolean directly as a bool.
        [Register ("isOpen", "(I)Z", "GetIsOpen_IHandler")]
        public virtual unsafe bool IsOpen (int position)
        {
            const string __id = "isOpen.(I)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (position);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            return __rm;
        }

#pragma warning disable 0169
        static Delegate? cb_notifyDatasetChanged;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetNotifyDatasetChangedHandler ()
        {
            if (cb_notifyDatasetChanged == null)
                cb_notifyDatasetChanged = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NotifyDatasetChanged);
            return cb_notifyDatasetChanged;
        }

        static void n_NotifyDatasetChanged (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.NotifyDatasetChanged ();
        }
#pragma warning restore 0169

        // This is not the base adapter's NotifyDataSetChanged. It calls the Java method named in
        // the attribute, so the two must not be confused when changing either one.
        [Register ("notifyDatasetChanged", "()V", "GetNotifyDatasetChangedHandler")]
        public virtual unsafe void NotifyDatasetChanged ()
        {
            const string __id = "notifyDatasetChanged.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

#pragma warning disable 0169
        static Delegate? cb_openItem_I;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetOpenItem_IHandler ()
        {
            if (cb_openItem_I == null)
                cb_openItem_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OpenItem_I);
            return cb_openItem_I;
        }

        static void n_OpenItem_I (IntPtr jnienv, IntPtr native__this, int position)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OpenItem (position);
        }
#pragma warning restore 0169

        // Calls the Java openItem with the position as the only argument. Java calls to openItem
        // reach this method through n_OpenItem_I.
        [Register ("openItem", "(I)V", "GetOpenItem_IHandler")]
        public virtual unsafe void OpenItem (int position)
        {
            const string __id = "openItem.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (position);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

#pragma warning disable 0169
        static Delegate? cb_removeShownLayouts_Lcom_norderel_swipe_SwipeLayout_;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetRemoveShownLayouts_Lcom_norderel_swipe_SwipeLayout_Handler ()
        {
            if (cb_removeShownLayouts_Lcom_norderel_swipe_SwipeLayout_ == null)
                cb_removeShownLayouts_Lcom_norderel_swipe_SwipeLayout_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveShownLayouts_Lcom_norderel_swipe_SwipeLayout_);
            return cb_removeShownLayouts_Lcom_norderel_swipe_SwipeLayout_;
        }

        static void n_RemoveShownLayouts_Lcom_norderel_swipe_SwipeLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layout)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var layout = global::Java.Lang.Object.GetObject<AndroidSwipeLayout.SwipeLayout> (native_layout, JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveShownLayouts (layout);
        }
#pragma warning restore 0169

        // Forwards the layout to the Java removeShownLayouts. A null layout is sent as a zero
        // handle.
        [Register ("removeShownLayouts", "(Lcom/norderel/swipe/SwipeLayout;)V", "GetRemoveShownLayouts_Lcom_norderel_swipe_SwipeLayout_Handler")]
        public virtual unsafe void RemoveShownLayouts (global::AndroidSwipeLayout.SwipeLayout? layout)
        {
            const string __id = "removeShownLayouts.(Lcom/norderel/swipe/SwipeLayout;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((layout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) layout).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (layout);
            }
        }

        // The single member table for this type, tied to the Java class name. Every field and
        // method id in this class is looked up through it, so each id must match the Java
        // declaration exactly.
        static readonly JniPeerMembers _members =
            new XAPeerMembers ("com/norderel/swipe/adapters/RecyclerSwipeAdapter", typeof (RecyclerSwipeAdapter));

#pragma warning disable 0169
        static Delegate? cb_getSwipeLayoutResourceId_I;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetGetSwipeLayoutResourceId_IHandler ()
        {
            if (cb_getSwipeLayoutResourceId_I == null)
                cb_getSwipeLayoutResourceId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetSwipeLayoutResourceId_I);
            return cb_getSwipeLayoutResourceId_I;
        }

        // Java calls this to get the layout id for a position. It runs the subclass's
        // GetSwipeLayoutResourceId and returns the int unchanged.
        static int n_GetSwipeLayoutResourceId_I (IntPtr jnienv, IntPtr native__this, int position)
        {
            var __this = global::Java.Lang.Object.GetObject<RecyclerSwipeAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetSwipeLayoutResourceId (position);
        }
#pragma warning restore 0169

        // Abstract, so every subclass must supply the id for each position. Java calls to
        // getSwipeLayoutResourceId reach it through the handler named here.
        [Register ("getSwipeLayoutResourceId", "(I)I", "GetGetSwipeLayoutResourceId_IHandler")]
        public abstract int GetSwipeLayoutResourceId (int position);

        // Hands this type's member table to the base peer code, so inherited lookups use this Java
        // class.
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        // The JNI class handle, taken from the same member table.
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        // Reports this type's Java class to the base peer code.
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        // Reports this type's managed type to the base peer code, alongside ThresholdClass.
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Wraps an existing Java reference instead of creating one. The transfer value tells the
        // base class whether it takes over that reference.
        protected RecyclerSwipeAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

    }
}
