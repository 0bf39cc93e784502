/*
 * Shifts the floating label's collapsed position so it starts where the edit text's content
 * starts. Init uses Java reflection once per instance to fetch the layout's internal text helper,
 * its collapsed bounds Rect and its recalculate method. Each OnLayout then rewrites the left edge
 * of those bounds and invokes recalculate. If any reflection step fails, all three references are
 * cleared and layout goes on unchanged.
 */
using System;
using Android.Graphics;
using Google.Android.Material.TextField;

namespace CyleRa.Social.Droid.Common
{
    public class CustomTextInputLayout : TextInputLayout
    {
        /// <summary>
        /// The same Rect object the helper holds, so writing to it changes the helper's own bounds.
        /// </summary>
        private Rect _bounds;
        private Java.Lang.Reflect.Method _recalculateMethod;
        private Java.Lang.Object _collapsingTextHelper;

        private const string COLLAPSING_HELPER = "collapsingTextHelper";
        private const string COLLAPSED_BOUNDS = "collapsedBounds";
        private const string RECALCULATE = "recalculate";

        public CustomTextInputLayout(Android.Content.Context context) : base(context)
        {
            Init();
        }

        public CustomTextInputLayout(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public CustomTextInputLayout(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        private void Init()
        {
            try
            {
                // Looks up TextInputLayout itself rather than this subclass, because
                // GetDeclaredField only sees fields declared on that exact class.
                var cls = Java.Lang.Class.FromType(typeof(TextInputLayout));
                var textHelperField = cls.GetDeclaredField(COLLAPSING_HELPER);
                if (textHelperField is not null)
                {
                    textHelperField.Accessible = true;
                    // Get(this) reads the field from this instance. The base constructor has
                    // already run, so the helper exists.
                    _collapsingTextHelper = textHelperField.Get(this);
                }
                if (_collapsingTextHelper is not null)
                {
                    var helperClass = Java.Lang.Class.FromType(_collapsingTextHelper.GetType());
                    var boundsField = helperClass.GetDeclaredField(COLLAPSED_BOUNDS);
                    if (boundsField is not null)
                    {
                        boundsField.Accessible = true;
                        _bounds = boundsField.Get(_collapsingTextHelper) as Rect;
                    }
                    // A missing member throws NoSuchFieldException or NoSuchMethodException
                    // instead of returning null, and that lands in the catch below.
                    _recalculateMethod = helperClass.GetDeclaredMethod(RECALCULATE);
                }
            }
            catch (Java.Lang.Exception e)
            {
                // Clears all three together so AdjustBounds sees a null helper and skips, never
                // running on partial state.
                _collapsingTextHelper = null;
                _bounds = null;
                _recalculateMethod = null;
                Console.WriteLine(e);
            }
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            // The base layout runs first so EditText has its final position before the bound is
            // adjusted.
            base.OnLayout(changed, left, top, right, bottom);
            AdjustBounds();
        }

        private void AdjustBounds()
        {
            if (_collapsingTextHelper is null)
            {
                return;
            }
            try
            {
                // Adjust horizontal start bound
                if (EditText is not null)
                {
                    // For example, an edit text at left 16 with padding 12 puts the label's start
                    // at 28.
                    _bounds.Left = EditText.Left + EditText.PaddingLeft;
                }

                // Recalculates the actual label bounds and updates the label
                _recalculateMethod?.Invoke(_collapsingTextHelper);
            }
            catch (Java.Lang.Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }
}
