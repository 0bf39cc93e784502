/*
 * Toast timeout choices whose integer values, 0, 3000 and 5000, carry the length.
 */
namespace CyleRa.Compete.Alerts.Util
{
    public enum ToastTimeOutLength
    {
        None = 0,
        ShortTimeOutLength = 3000,
        LongTimeOutLength = 5000
    }
}
