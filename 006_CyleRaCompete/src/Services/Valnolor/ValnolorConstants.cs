/*
 * Holds separate Android and iOS identifier strings as compile-time constants.
 */
namespace CyleRa.Compete.Services.Valnolor
{
    public class ValnolorConstants
    {
        public const string ValnolorAndroidGuid = "YOUR_VALNOLOR_ANDROID_GUID";
        public const string ValnoloriOSGuid = "YOUR_VALNOLOR_IOS_GUID";
    }
}
