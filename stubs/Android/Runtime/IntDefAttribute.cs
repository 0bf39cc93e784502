// Stands in for Android.Runtime.IntDefAttribute: the Java int constants a parameter may take.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class IntDefAttribute : Attribute
    {
        public string Type { get; set; }

        public string[] Fields { get; set; }
    }
}
