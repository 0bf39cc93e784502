// Stands in for Android.Graphics.PorterDuff (Mono.Android): the blending modes of a tint.
using Android.Runtime;

namespace Android.Graphics
{
    [Register("android/graphics/PorterDuff", DoNotGenerateAcw = true)]
    public class PorterDuff : Java.Lang.Object
    {
        /// <summary>Stands in for PorterDuff.Mode (a Java enum).</summary>
        public sealed class Mode : Java.Lang.Object
        {
            Mode(string name)
            {
                Name = name;
            }

            public static Mode SrcIn { get; } = new Mode("SRC_IN");

            public string Name { get; }

            public override string ToString() => Name;
        }
    }
}
