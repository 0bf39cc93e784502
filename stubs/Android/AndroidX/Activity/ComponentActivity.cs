// Stands in for AndroidX.Activity.ComponentActivity (Xamarin.AndroidX.Activity): an activity with
// back callbacks, menu providers (the options menu they fill) and launchers of result contracts.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using AndroidX.Activity.Result;
using AndroidX.Core.View;
using AndroidX.Lifecycle;

namespace AndroidX.Activity
{
    [Register("androidx/activity/ComponentActivity", DoNotGenerateAcw = true)]
    public class ComponentActivity : Android.App.Activity
    {
        readonly List<IMenuProvider> menuProviders = new List<IMenuProvider>();
        OnBackPressedDispatcher onBackPressedDispatcher;

        public ComponentActivity()
        {
        }

        protected ComponentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The screens' back callbacks, then the activity's own back handling.</summary>
        public OnBackPressedDispatcher OnBackPressedDispatcher => onBackPressedDispatcher ?? (onBackPressedDispatcher = new OnBackPressedDispatcher(OnBackPressedFallback));

        public override void OnBackPressed() => OnBackPressedDispatcher.OnBackPressed();

        internal virtual void OnBackPressedFallback() => Finish();

        /// <summary>The options menu as the providers last filled it.</summary>
        public Menu OptionsMenu { get; } = new Menu();

        public void AddMenuProvider(IMenuProvider provider, ILifecycleOwner owner)
        {
            menuProviders.Add(provider);
            InvalidateOptionsMenu();
        }

        /// <summary>Has the providers fill the options menu again.</summary>
        public void InvalidateOptionsMenu()
        {
            OptionsMenu.Clear();
            foreach (var provider in menuProviders.ToArray())
                provider.OnCreateMenu(OptionsMenu, new MenuInflater());
            foreach (var provider in menuProviders.ToArray())
                provider.OnPrepareMenu(OptionsMenu);
        }

        public ActivityResultLauncher RegisterForActivityResult(Java.Lang.Object contract, IActivityResultCallback callback) => new ActivityResultLauncher(contract, callback);
    }
}
