// Stands in for Android.Content.ISharedPreferences (Mono.Android): reading a stored value.
namespace Android.Content
{
    public partial interface ISharedPreferences
    {
        /// <summary>The string stored under the key, else <paramref name="defValue"/>.</summary>
        string GetString(string key, string defValue);
    }
}
