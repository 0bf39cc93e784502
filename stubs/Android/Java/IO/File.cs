// Stands in for Java.IO.File (Mono.Android): a path in the file system.
using System;
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File(File parent, string child)
        {
            AbsolutePath = System.IO.Path.Combine(parent.AbsolutePath, child);
        }

        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }

        public override string ToString() => AbsolutePath;
    }
}
