/*
 * Tints drawables with a color resource, but only on devices at API level 23 (M) or lower; on
 * newer versions every method returns without changing anything. The TextView and ImageView
 * helpers collect drawables and pass each one to the Context-based TintDrawable. That method wraps
 * the drawable with DrawableCompat and applies the color in SrcIn mode.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;
using Java.Lang;

namespace CyleRa.Mobile.AppStyle.Droid
{
    public static class DrawableModifier
    {
        //NOTE only tinting drawables needs to happen on older devices.
        static bool IsTintingRequired => (int)Build.VERSION.SdkInt <= (int)BuildVersionCodes.M;

        /// <summary>
        /// Perform required tinting on all the drawables outlined in their relative positions for a specific text view.
        /// </summary>
        public static void TintDrawablesRelative(int colorResId, params TextView[] textViews)
        {
            if (!IsTintingRequired) return;

            foreach (var textView in textViews)
            {
                // GetCompoundDrawablesRelative returns the start, top, end and bottom slots; empty
                // slots come back null and TintDrawables skips them.
                TintDrawables(textView, textView.GetCompoundDrawablesRelative(), colorResId);
            }
        }

        public static void TintDrawable(this ImageView view, int colorResId)
        {
            if (!IsTintingRequired) return;

            TintDrawable(view.Context, view.Drawable, colorResId);
        }

        static void TintDrawables(TextView textView, IEnumerable<Drawable> drawables, int colorResId)
        {
            if (!IsTintingRequired) return;

            var context = textView.Context;

            // loop through all of the compound drawables
            foreach (var drawable in drawables)
            {
                if (drawable != null)
                {
                    TintDrawable(context, drawable, colorResId);
                }
            }

        }

        public static Drawable TintDrawable(Context context, Drawable drawable, int colorResId)
        {
            if (!IsTintingRequired) return drawable;

            // Wrap may return a new wrapper object, so the tinted result is the returned drawable
            // and not necessarily the one passed in.
            drawable = DrawableCompat.Wrap(drawable);
            var color = ContextCompat.GetColor(context, colorResId);
            DrawableCompat.SetTint(drawable, color);
            // SrcIn keeps the drawable's alpha shape and replaces its colors with the tint.
            DrawableCompat.SetTintMode(drawable, PorterDuff.Mode.SrcIn);

            return drawable;
        }

        public static Java.Lang.Object UnwrapDrawable(Drawable drawable)
        {
            return DrawableCompat.Unwrap(drawable);
        }
    }
}
