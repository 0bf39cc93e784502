/*
 * An abstract LinearLayout base for profile forms. Once the XML children are inflated, it runs
 * SetupView and then Initialize, so subclasses look up child views before they wire them. It also
 * offers helpers that style a field and switch its focusability on or off. Two suppression
 * mechanisms let change handlers tell programmatic changes apart from user edits: one flag covers
 * all text fields, and a dictionary keyed by spinner Id covers spinners.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

using CyleRa.Mobile.AppTheme.Droid;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Util;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Views
{
    public abstract class BaseUserProfileView : LinearLayout
    {
        public BaseUserProfileView(Context context) : base(context) { }
        public BaseUserProfileView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public BaseUserProfileView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        /// <summary>
        /// Sealed so no subclass can change the order: SetupView always runs before Initialize, and
        /// only after the children exist.
        /// </summary>
        protected sealed override void OnFinishInflate()
        {
            base.OnFinishInflate();
            SetupView();
            Initialize();
        }

        protected virtual void SetupView() { }
        protected abstract void Initialize();
        protected abstract void SetReadOnly(bool isReadOnly);

        #region interaction management

        public void SetEnabled(View view, bool isEnabled)
        {
            if (view is EditText)
                EditTextStyle.SetBlueStyle((EditText)view, isEnabled);
            else if (view is Spinner)
                SpinnerStyle.SetBlueStyle((Spinner)view, isEnabled);

            // Disabling also removes keyboard and touch focus, so a disabled field cannot be
            // reached by moving focus.
            view.Enabled = view.Focusable = view.FocusableInTouchMode = isEnabled;
        }

        /// <summary>
        /// An entry with value true means the next selection event from the spinner with that Id
        /// came from code and should be skipped.
        /// </summary>
        private IDictionary<int, bool> _ignoreSpinnerChanges = new Dictionary<int, bool>();

        private bool _ignoreTextChanges;
        public bool ShouldIgnoreTextChanges => _ignoreTextChanges;
        public void IgnoreTextChanges(Action action)
        {
            _ignoreTextChanges = true;
            if (action != null) action();
            _ignoreTextChanges = false;
        }

        /// <summary>
        /// This consumes the entry. Removal reports true only once, so only the first selection
        /// event after a programmatic change is ignored. An Id with no entry gives false.
        /// </summary>
        public bool ShouldIgnoreSpinnerChanges(Spinner spinner)
        {
            _ignoreSpinnerChanges.Remove(spinner.Id, out var ignoring);
            return ignoring;
        }

        /// <summary>
        /// The mark is kept only if the action changed the selected position or the adapter,
        /// because only then is a selection event expected to consume it. Otherwise it is removed
        /// so that a later user selection is not swallowed.
        /// </summary>
        public void IgnoreSpinnerChanges(Spinner spinner, Action action)
        {
            var positionBefore = spinner.SelectedItemPosition;
            var adapterBefore = spinner.Adapter;
            _ignoreSpinnerChanges[spinner.Id] = true;
            if (action != null) action();
            if (spinner.SelectedItemPosition == positionBefore && spinner.Adapter == adapterBefore)
                _ignoreSpinnerChanges.Remove(spinner.Id);
        }

        #region utility

        /// <summary>
        /// Unwraps BaseContext links until an Activity appears. It returns null if the chain ends
        /// at a context that is neither an Activity nor a wrapper.
        /// </summary>
        protected virtual Activity GetActivity()
        {
            Context context = Context;
            while (context is ContextWrapper)
            {
                if (context is Activity)
                {
                    return (Activity)context;
                }
                context = ((ContextWrapper)context).BaseContext;
            }
            return null;
        }

        #endregion

        #endregion
    }
}
