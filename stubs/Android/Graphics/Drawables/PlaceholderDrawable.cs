// Part of the Android stand-in (no Android counterpart): the blank placeholder a drawable resource
// stands for; it keeps the resource's name so a printed screen shows which image is set.
namespace Android.Graphics.Drawables
{
    internal sealed class PlaceholderDrawable : Drawable
    {
        public PlaceholderDrawable(string resourceName)
        {
            ResourceName = resourceName;
        }

        public string ResourceName { get; }

        public override string ToString() => "@drawable/" + ResourceName;
    }
}
