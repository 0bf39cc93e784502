/*
 * Truncate cuts a string to its first maxLength characters and returns shorter strings and null
 * unchanged.
 */
namespace CyleRa.Social.ViewModels.Utils
{
    public static class StringUtil
    {
		public static string Truncate(this string s, int maxLength)
        {
			return (s?.Length ?? 0) <= maxLength
				? s
				: s?.Substring(0, maxLength);
		}
    }
}
