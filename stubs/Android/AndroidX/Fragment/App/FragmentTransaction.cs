// Stands in for AndroidX.Fragment.App.FragmentTransaction (Xamarin.AndroidX.Fragment): fragment
// adds, replacements and removals run together on Commit.
using System.Collections.Generic;
using Android.Runtime;

namespace AndroidX.Fragment.App
{
    [Register("androidx/fragment/app/FragmentTransaction", DoNotGenerateAcw = true)]
    public class FragmentTransaction : Java.Lang.Object
    {
        internal enum OpKind
        {
            Add,
            Replace,
            Remove,
        }

        internal sealed class Op
        {
            public Op(OpKind kind, Fragment fragment, int containerId, string tag)
            {
                Kind = kind;
                Fragment = fragment;
                ContainerId = containerId;
                Tag = tag;
            }

            public OpKind Kind { get; }

            public Fragment Fragment { get; }

            public int ContainerId { get; }

            public string Tag { get; }
        }

        readonly FragmentManager manager;
        readonly List<Op> ops = new List<Op>();
        bool addToBackStack;
        string backStackName;
        bool committed;

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        /// <summary>The transition style asked for (the stand-in does not animate).</summary>
        public int Transition { get; private set; }

        public FragmentTransaction Add(Fragment fragment, string tag) => Do(OpKind.Add, fragment, 0, tag);

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Do(OpKind.Add, fragment, containerViewId, null);

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Do(OpKind.Add, fragment, containerViewId, tag);

        /// <summary>
        /// A container id of 0 is accepted here; AndroidX throws for it.
        /// </summary>
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Do(OpKind.Replace, fragment, containerViewId, null);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => Do(OpKind.Replace, fragment, containerViewId, tag);

        public FragmentTransaction Remove(Fragment fragment) => Do(OpKind.Remove, fragment, 0, null);

        public FragmentTransaction AddToBackStack(string name)
        {
            addToBackStack = true;
            backStackName = name;
            return this;
        }

        public FragmentTransaction SetTransition(int transit)
        {
            Transition = transit;
            return this;
        }

        /// <summary>
        /// No saved-state check is made, so Commit behaves like CommitAllowingStateLoss; AndroidX
        /// throws when committing after the state is saved.
        /// </summary>
        public int Commit() => Run();

        public int CommitAllowingStateLoss() => Run();

        /// <summary>
        /// CommitNow runs even after AddToBackStack here; AndroidX refuses such a transaction with
        /// an IllegalStateException.
        /// </summary>
        public void CommitNow() => Run();

        public void CommitNowAllowingStateLoss() => Run();

        FragmentTransaction Do(OpKind kind, Fragment fragment, int containerId, string tag)
        {
            ops.Add(new Op(kind, fragment, containerId, tag));
            return this;
        }

        int Run()
        {
            if (committed)
                throw new System.InvalidOperationException("commit already called");
            committed = true;
            manager.Execute(ops, addToBackStack, backStackName);
            return addToBackStack ? manager.BackStackEntryCount - 1 : -1;
        }
    }
}
