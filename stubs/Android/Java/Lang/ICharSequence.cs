// Stands in for Java.Lang.ICharSequence (Mono.Android): readable text (a styled text is one too).
namespace Java.Lang
{
    public interface ICharSequence
    {
        int Length();

        char CharAt(int index);
    }
}
