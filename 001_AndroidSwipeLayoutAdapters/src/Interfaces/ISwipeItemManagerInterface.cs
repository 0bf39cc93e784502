/*
 * Binds a Java interface for opening and closing swipe items to a managed interface. Each Register
 * attribute pairs a Java method name and its JNI signature with a handler on the invoker type in
 * the named assembly, and that handler is how a Java call reaches a managed implementation. Items
 * are addressed either by adapter position or by the SwipeLayout view itself.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace AndroidSwipeLayout.Interfaces
{
    /// <summary>
    /// Open/close control over an adapter's swipe items, as RecyclerSwipeAdapter implements it.
    /// </summary>
    [global::Android.Runtime.Register ("com/norderel/swipe/interfaces/SwipeItemMangerInterface", "", "AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterfaceInvoker")]
    public interface ISwipeItemManagerInterface : IJavaObject, IDisposable, IJavaPeerable {

        /// <summary>
        /// The getter and setter are registered as separate Java methods; the value is the nested
        /// Java type Attributes$Mode, which surfaces here as Attributes.Mode.
        /// </summary>
        global::AndroidSwipeLayout.Util.Attributes.Mode Mode {
            [global::Android.Runtime.Register ("getMode", "()Lcom/norderel/swipe/util/Attributes$Mode;", "GetGetModeHandler:AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterfaceInvoker, DotNet.Android.SwipeLayout")] get;
            [global::Android.Runtime.Register ("setMode", "(Lcom/norderel/swipe/util/Attributes$Mode;)V", "GetSetMode_Lcom_norderel_swipe_util_Attributes_Mode_Handler:AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterfaceInvoker, DotNet.Android.SwipeLayout")] set;
        }

        /// <summary>
        /// Positions come back as boxed Java Integer objects, not int, read from a java.util.List.
        /// </summary>
        IList<global::Java.Lang.Integer> OpenItems {
            [global::Android.Runtime.Register ("getOpenItems", "()Ljava/util/List;", "GetGetOpenItemsHandler:AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterfaceInvoker, DotNet.Android.SwipeLayout")] get;
        }

        /// <summary>
        /// Holds the SwipeLayout views themselves rather than their positions.
        /// </summary>
        IList<global::AndroidSwipeLayout.SwipeLayout> OpenLayouts {
            [global::Android.Runtime.Register ("getOpenLayouts", "()Ljava/util/List;", "GetGetOpenLayoutsHandler:AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterfaceInvoker, DotNet.Android.SwipeLayout")] get;
        }

        [global::Android.Runtime.Register ("closeAllExcept", "(Lcom/norderel/swipe/SwipeLayout;)V", "GetCloseAllExcept_Lcom_norderel_swipe_SwipeLayout_Handler:AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterfaceInvoker, DotNet.Android.SwipeLayout")]
        void CloseAllExcept (global::AndroidSwipeLayout.SwipeLayout? layout);

        [global::Android.Runtime.Register ("closeAllItems", "()V", "GetCloseAllItemsHandler:AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterfaceInvoker, DotNet.Android.SwipeLayout")]
        void CloseAllItems ();

        [global::Android.Runtime.Register ("closeItem", "(I)V", "GetCloseItem_IHandler:AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterfaceInvoker, DotNet.Android.SwipeLayout")]
        void CloseItem (int position);

        /// <summary>
        /// In the JNI signature (I)Z the position goes in as a Java int and the answer comes back
        /// as a Java boolean; the (I)V members take a position and return nothing.
        /// </summary>
        [global::Android.Runtime.Register ("isOpen", "(I)Z", "GetIsOpen_IHandler:AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterfaceInvoker, DotNet.Android.SwipeLayout")]
        bool IsOpen (int position);

        [global::Android.Runtime.Register ("openItem", "(I)V", "GetOpenItem_IHandler:AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterfaceInvoker, DotNet.Android.SwipeLayout")]
        void OpenItem (int position);

        [global::Android.Runtime.Register ("removeShownLayouts", "(Lcom/norderel/swipe/SwipeLayout;)V", "GetRemoveShownLayouts_Lcom_norderel_swipe_SwipeLayout_Handler:AndroidSwipeLayout.Interfaces.ISwipeItemManagerInterfaceInvoker, DotNet.Android.SwipeLayout")]
        void RemoveShownLayouts (global::AndroidSwipeLayout.SwipeLayout? layout);
    }
}
