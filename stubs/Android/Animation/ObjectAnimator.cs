// Stands in for Android.Animation.ObjectAnimator (Mono.Android): animates a float property of an
// object ("alpha", "translationY" of a view); the property takes its last value on Start.
using System;
using System.Reflection;
using Android.Runtime;

namespace Android.Animation
{
    [Register("android/animation/ObjectAnimator", DoNotGenerateAcw = true)]
    public sealed class ObjectAnimator : Animator
    {
        readonly Java.Lang.Object target;
        readonly string propertyName;
        readonly float[] values;

        ObjectAnimator(Java.Lang.Object target, string propertyName, float[] values)
        {
            this.target = target;
            this.propertyName = propertyName;
            this.values = values;
        }

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) => new ObjectAnimator(target, propertyName, values);

        public ObjectAnimator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        internal override void Run()
        {
            if (values.Length == 0)
                return;
            var name = char.ToUpperInvariant(propertyName[0]) + propertyName.Substring(1);
            var property = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)
                ?? throw new InvalidOperationException($"{target.GetType().Name} has no property {propertyName} to animate.");
            // Sets only the last value, at once, with no frames over Duration, unlike Android,
            // which steps through all values over time.
            property.SetValue(target, values[values.Length - 1]);
        }
    }
}
