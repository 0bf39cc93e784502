// Stands in for AndroidX.RecyclerView.Widget.LinearLayoutManager (Xamarin.AndroidX.RecyclerView):
// the peer of androidx.recyclerview.widget.LinearLayoutManager; its method reaches "Java" through the JNI stand-in.
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.RecyclerView.Widget
{
    [Register("androidx/recyclerview/widget/LinearLayoutManager", DoNotGenerateAcw = true)]
    public partial class LinearLayoutManager : RecyclerView.LayoutManager
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("androidx/recyclerview/widget/LinearLayoutManager", typeof(LinearLayoutManager));

        public override JniPeerMembers JniPeerMembers => _members;

        protected LinearLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("onLayoutChildren", "(Landroidx/recyclerview/widget/RecyclerView$Recycler;Landroidx/recyclerview/widget/RecyclerView$State;)V", "")]
        public virtual unsafe void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(recycler);
            args[1] = new JniArgumentValue(state);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onLayoutChildren.(Landroidx/recyclerview/widget/RecyclerView$Recycler;Landroidx/recyclerview/widget/RecyclerView$State;)V", this, args);
        }
    }
}
