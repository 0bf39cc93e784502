// Stands in for AndroidX.Fragment.App.FragmentManager (Xamarin.AndroidX.Fragment): the fragments
// of an activity (or of a parent fragment). Transactions run when committed (at once, not posted)
// and the back stack undoes them; its entries keep the names they were added with.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace AndroidX.Fragment.App
{
    [Register("androidx/fragment/app/FragmentManager", DoNotGenerateAcw = true)]
    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<List<FragmentTransaction.Op>> backStack = new List<List<FragmentTransaction.Op>>();
        readonly List<string> backStackNames = new List<string>();
        int state;

        internal FragmentManager(FragmentActivity activity)
        {
            this.activity = activity;
        }

        internal FragmentManager(Fragment parent)
        {
            Parent = parent;
            state = parent.State;
        }

        internal Fragment Parent { get; }

        FragmentActivity Activity => activity ?? Parent.Activity;

        public IList<Fragment> Fragments => added.ToList();

        public int BackStackEntryCount => backStack.Count;

        /// <summary>Raised when an entry was put on the back stack or taken off it.</summary>
        public event EventHandler BackStackChanged;

        public IBackStackEntry GetBackStackEntryAt(int index) => new BackStackEntry(backStackNames[index]);

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        /// <summary>
        /// Only added fragments are searched here; AndroidX also searches fragments held by the
        /// back stack when none of the added ones match.
        /// </summary>
        public Fragment FindFragmentByTag(string tag) => added.LastOrDefault(f => f.Tag == tag);

        public Fragment FindFragmentById(int id) => added.LastOrDefault(f => f.Id == id);

        /// <summary>Undoes the last transaction put on the back stack.</summary>
        public void PopBackStack() => PopBackStackImmediate();

        public bool PopBackStackImmediate()
        {
            if (backStack.Count == 0)
                return false;
            var ops = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            backStackNames.RemoveAt(backStackNames.Count - 1);
            for (var i = ops.Count - 1; i >= 0; i--)
            {
                var op = ops[i];
                if (op.Kind == FragmentTransaction.OpKind.Add)
                    Remove(op.Fragment);
                else
                    Add(op.Fragment, op.ContainerId, op.Tag);
            }
            BackStackChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        internal void Execute(List<FragmentTransaction.Op> ops, bool addToBackStack, string backStackName = null)
        {
            var done = new List<FragmentTransaction.Op>();
            foreach (var op in ops)
            {
                if (op.Kind == FragmentTransaction.OpKind.Replace)
                {
                    foreach (var old in added.Where(f => f.Id == op.ContainerId && op.ContainerId != 0).ToList())
                    {
                        Remove(old);
                        done.Add(new FragmentTransaction.Op(FragmentTransaction.OpKind.Remove, old, old.Id, old.Tag));
                    }
                    Add(op.Fragment, op.ContainerId, op.Tag);
                    done.Add(new FragmentTransaction.Op(FragmentTransaction.OpKind.Add, op.Fragment, op.ContainerId, op.Tag));
                }
                else if (op.Kind == FragmentTransaction.OpKind.Add)
                {
                    Add(op.Fragment, op.ContainerId, op.Tag);
                    done.Add(op);
                }
                else if (added.Contains(op.Fragment))
                {
                    var removed = new FragmentTransaction.Op(FragmentTransaction.OpKind.Remove, op.Fragment, op.Fragment.Id, op.Fragment.Tag);
                    Remove(op.Fragment);
                    done.Add(removed);
                }
            }
            if (addToBackStack)
            {
                backStack.Add(done);
                backStackNames.Add(backStackName);
                BackStackChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void Add(Fragment fragment, int containerId, string tag)
        {
            // Adding a fragment that is already added does nothing here; AndroidX throws an
            // IllegalStateException.
            if (added.Contains(fragment))
                return;
            fragment.Id = containerId;
            // A null tag keeps the old tag and any other tag overwrites it here; AndroidX throws
            // when the new tag differs from one already set.
            fragment.Tag = tag ?? fragment.Tag;
            fragment.ParentFragmentManager = this;
            added.Add(fragment);
            fragment.MoveTo(state, Activity);
        }

        internal void Remove(Fragment fragment)
        {
            if (!added.Remove(fragment))
                return;
            // A removed fragment always falls to Initialized here, even when the removal is on the
            // back stack; AndroidX keeps such a fragment created and only destroys its view.
            fragment.MoveTo(Fragment.Initialized, Activity);
            fragment.ParentFragmentManager = null;
        }

        /// <summary>Makes the views of the child fragments added while their parent made its view.</summary>
        internal void CreatePendingViews()
        {
            foreach (var fragment in added.Where(f => f.ViewPending).ToList())
                fragment.PerformCreateView();
        }

        /// <summary>An entry of the back stack.</summary>
        public interface IBackStackEntry
        {
            string Name { get; }
        }

        sealed class BackStackEntry : Java.Lang.Object, IBackStackEntry
        {
            public BackStackEntry(string name)
            {
                Name = name;
            }

            public string Name { get; }
        }

        /// <summary>Moves every fragment with its host to a lifecycle state.</summary>
        internal void DispatchState(int newState)
        {
            state = newState;
            foreach (var fragment in added.ToList())
                fragment.MoveTo(newState, Activity);
        }
    }
}
