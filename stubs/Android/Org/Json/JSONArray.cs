// Stands in for Org.Json.JSONArray (Mono.Android): the peer of org/json/JSONArray.
using System;
using Android.Runtime;

namespace Org.Json
{
    [Register("org/json/JSONArray", DoNotGenerateAcw = true)]
    public partial class JSONArray : Java.Lang.Object
    {
        protected JSONArray(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
