// Stands in for Android.Text.InputTypes (Mono.Android): the kind of text a field takes.
using System;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        TextVariationPassword = 128,
    }
}
