// Stands in for AndroidX.Fragment.App.Fragment (Xamarin.AndroidX.Fragment): a part of a screen
// with its own view and lifecycle. Its FragmentManager moves it through the lifecycle (attach,
// create, create view, start, resume and back down) as it is added or removed and as its host
// activity moves.
using System;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
    [Register("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
    public class Fragment : Java.Lang.Object, AndroidX.Lifecycle.ILifecycleOwner
    {
        internal const int Initialized = 0, Created = 1, Started = 2, Resumed = 3;

        FragmentManager childFragmentManager;

        public Fragment()
        {
        }

        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        internal int State { get; private set; }

        public FragmentActivity Activity { get; private set; }

        public Context Context => Activity;

        public Bundle Arguments { get; set; }

        public View View { get; private set; }

        public string Tag { get; internal set; }

        /// <summary>The container id the fragment was added to (0 for none).</summary>
        public int Id { get; internal set; }

        /// <summary>The manager the fragment is added to.</summary>
        public FragmentManager ParentFragmentManager { get; internal set; }

        public Fragment ParentFragment => ParentFragmentManager?.Parent;

        public FragmentManager ChildFragmentManager => childFragmentManager ?? (childFragmentManager = new FragmentManager(this));

        /// <summary>The resources; an unattached fragment has none (IllegalStateException in Android).</summary>
        public Resources Resources => (Context ?? throw new InvalidOperationException($"Fragment {this} not attached to a context.")).Resources;

        public LayoutInflater LayoutInflater => LayoutInflater.From(Context);

        public bool IsAdded => ParentFragmentManager != null && State > Initialized;

        public bool IsResumed => State == Resumed;

        public bool IsVisible => IsAdded && View != null && View.Parent != null && View.Visibility == ViewStates.Visible;

        public bool HasOptionsMenu { get; set; }

        /// <summary>The lifecycle of the fragment's view; asking while there is no view is an error, as in Android.</summary>
        public AndroidX.Lifecycle.ILifecycleOwner ViewLifecycleOwner => View != null ? viewLifecycleOwner : throw new InvalidOperationException("Can't access the Fragment View's LifecycleOwner when getView() is null");

        readonly AndroidX.Lifecycle.ILifecycleOwner viewLifecycleOwner = new ViewLifecycle();

        sealed class ViewLifecycle : AndroidX.Lifecycle.ILifecycleOwner
        {
        }

        public string GetString(int resId) => Resources.GetString(resId);

        public void StartActivity(Intent intent) => (Activity ?? throw new InvalidOperationException($"Fragment {this} not attached to Activity")).StartActivity(intent);

        public virtual void OnAttach(Context context)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnDetach()
        {
        }

        public virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        /// <summary>Moves the fragment up or down its lifecycle to a state (never above its host's).</summary>
        internal void MoveTo(int target, FragmentActivity activity)
        {
            while (State < target)
            {
                switch (State)
                {
                    case Initialized:
                        Activity = activity;
                        OnAttach(activity);
                        OnCreate(null);
                        State = Created;
                        PerformCreateView();
                        break;
                    case Created:
                        OnStart();
                        State = Started;
                        PerformStart();
                        childFragmentManager?.DispatchState(Started);
                        break;
                    case Started:
                        OnResume();
                        State = Resumed;
                        childFragmentManager?.DispatchState(Resumed);
                        break;
                }
            }
            while (State > target)
            {
                switch (State)
                {
                    case Resumed:
                        childFragmentManager?.DispatchState(Started);
                        OnPause();
                        State = Started;
                        break;
                    case Started:
                        childFragmentManager?.DispatchState(Created);
                        OnStop();
                        State = Created;
                        break;
                    case Created:
                        childFragmentManager?.DispatchState(Initialized);
                        PerformDestroyView();
                        OnDestroy();
                        OnDetach();
                        State = Initialized;
                        Activity = null;
                        break;
                }
            }
        }

        /// <summary>A child fragment added while its parent was making its view: its view comes once the parent's exists.</summary>
        internal bool ViewPending { get; set; }

        /// <summary>Makes the view and puts it in its container (found in the parent fragment's view, else the activity's).</summary>
        internal virtual void PerformCreateView()
        {
            // The platform runs a commit later; one made in the parent's OnCreateView finds the parent's view then.
            ViewPending = ParentFragment != null && ParentFragment.View == null;
            if (ViewPending)
                return;
            var container = Id == 0 ? null : (ViewGroup)(ParentFragment?.View?.FindViewById(Id) ?? Activity.FindViewById(Id)
                ?? throw new ArgumentException($"No view found for id 0x{Id:x} for fragment {GetType().Name}"));
            View = OnCreateView(LayoutInflater.From(Activity), container, null);
            if (View == null)
                return;
            container?.AddView(View);
            OnViewCreated(View, null);
            childFragmentManager?.CreatePendingViews();
        }

        internal virtual void PerformStart()
        {
        }

        internal virtual void PerformDestroyView()
        {
            if (View == null)
                return;
            OnDestroyView();
            (View.Parent as ViewGroup)?.RemoveView(View);
            View = null;
        }
    }
}
