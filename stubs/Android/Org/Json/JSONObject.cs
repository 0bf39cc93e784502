// Stands in for Org.Json.JSONObject (Mono.Android): the peer of org/json/JSONObject.
using System;
using Android.Runtime;

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public partial class JSONObject : Java.Lang.Object
    {
        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
