// Stands in for Android.Runtime.StringDefAttribute: the Java string constants a parameter may take.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class StringDefAttribute : Attribute
    {
        public StringDefAttribute()
        {
        }

        public StringDefAttribute(string[] fields)
        {
            Fields = fields;
        }

        public string Type { get; set; }

        public string[] Fields { get; set; }
    }
}
