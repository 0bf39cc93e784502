// Stands in for Android.Content.Res.Resources (Mono.Android): the app's resources, looked up in
// the stand-in's ResourceTable (designer ids, the parts' embedded res files).
using System;
using System.Globalization;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    [Register("android/content/res/Resources", DoNotGenerateAcw = true)]
    public class Resources : Java.Lang.Object
    {
        static Resources app;

        /// <summary>The one resource set of the app (every context shares it).</summary>
        internal static Resources App => app ?? (app = new Resources());

        internal Resources()
        {
        }

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public string GetString(int id) => ResourceTable.Value(id);

        public int GetInteger(int id) => int.Parse(ResourceTable.Value(id), CultureInfo.InvariantCulture);

        public int GetDimensionPixelSize(int id)
        {
            var size = ResourceTable.Dimension(ResourceTable.Value(id), DisplayMetrics.Density);
            return size > 0 ? Math.Max(1, (int)(size + 0.5f)) : (int)size;
        }

        /// <summary>A colour resource as 0xAARRGGBB.</summary>
        public int GetColor(int id, Theme theme) => ParseColor(ResourceTable.Value(id));

        public ColorStateList GetColorStateList(int id, Theme theme) => ColorStateList.ValueOf(new Color(GetColor(id, theme)));

        /// <summary>A colour resource as a colour drawable; any other drawable as a blank placeholder named after it.</summary>
        public Drawable GetDrawable(int id, Theme theme)
        {
            var (type, name) = ResourceTable.Entry(id);
            return type == "color" ? new ColorDrawable(new Color(GetColor(id, theme))) : new PlaceholderDrawable(name);
        }

        /// <summary>The id of a named resource of a type ("string", "id", ...); 0 when there is none.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            return defPackage == "android" ? ResourceTable.Identifier(defType, "android:" + name) : ResourceTable.Identifier(defType, name);
        }

        /// <summary>The name of a resource ("logInBtn"; "android:button1" for a framework one).</summary>
        public string GetResourceEntryName(int resid) => ResourceTable.Entry(resid).Name;

        internal static int ParseColor(string value)
        {
            var hex = value.Trim().TrimStart('#');
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(Array.ConvertAll(hex.ToCharArray(), c => new string(c, 2)));
            var argb = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return (int)(hex.Length == 6 ? 0xff000000u | argb : argb);
        }

        /// <summary>Stands in for Resources.Theme: the theme a context applies (the stand-in has one).</summary>
        public class Theme : Java.Lang.Object
        {
            internal Theme()
            {
            }
        }

        /// <summary>Stands in for Resources.NotFoundException.</summary>
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}
