// Stands in for Android.Runtime.GeneratedEnumAttribute: marks a value that binds a Java int constant as an enum.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
